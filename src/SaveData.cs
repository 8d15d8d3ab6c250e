using UnityEngine;

/// <summary>
/// A profile's save as FileIO writes it: the serializer stores its public read-write properties.
/// The version field is set by FileIO just before serializing; Version is the property over it,
/// so it is the one written out and read back.
/// </summary>
public class SaveData
{
	public int version;
	int orderStamp;
	int orderStampUpload;

	public int Version
	{
		get { return version; }
		set { version = value; }
	}

	// Orders the saves: compared with the web copy's to tell which one is newer.
	public int OrderStamp
	{
		get { return orderStamp; }
		set { orderStamp = value; }
	}

	// The OrderStamp of the last save that the web server accepted.
	public int OrderStampUpload
	{
		get { return orderStampUpload; }
		set { orderStampUpload = value; }
	}
}
