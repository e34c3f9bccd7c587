/*
 * Plain record pairing raw image bytes with numeric id, firearm_id and type values; its properties
 * store and return values without checks.
 */
namespace TelvoLio.Scrap
{
	public class Images
	{
		private int _id;
		private int _firearm_id;
		private int _type;
		private byte[] _image;

		public Images()
		{

		}

		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public int firearm_id
		{
			get
			{
				return _firearm_id;
			}
			set
			{
				_firearm_id = value;
			}
		}

		public int type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Shares the caller's array reference rather than copying it, and stays null until
		/// assigned.
		/// </summary>
		public byte[] image
		{
			get
			{
				return _image;
			}
			set
			{
				_image = value;
			}
		}
	}
}
