/// <summary>
/// Holds an image record: an integer id, firearm_id and type together with the raw image bytes,
/// each exposed as a read-write property over its own field.
/// </summary>
public class Images
{
    private int _id;
    private int _firearm_id;
    private int _type;
    private byte[] _image;
    public int id
    {
        get => _id;
        set => _id = value;
    }
    public int firearm_id
    {
        get => _firearm_id;
        set => _firearm_id = value;
    }
    public int type
    {
        get => _type;
        set => _type = value;
    }
    public byte[] image
    {
        get => _image;
        set => _image = value;
    }
}
