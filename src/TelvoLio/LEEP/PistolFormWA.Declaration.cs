using DevComponents.DotNetBar;

namespace TelvoLio.LEEP
{
	public partial class PistolFormWA : OfficeForm
	{
	}
}
