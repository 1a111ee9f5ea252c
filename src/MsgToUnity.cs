/*
 * Forwards a photo-upload result code unchanged as the "vv_photo_upload_back" notification, the
 * same string as InfoNote.VV_PHOTO_UPLOAD_BACK.
 */
using UnityEngine;

public class MsgToUnity : MonoBehaviour
{
	private void AndroidUploadPhotoResult(string code)
	{
		Common.facade.SendNotification("vv_photo_upload_back", code);
	}

	private void IOSUploadPhotoResult(string code)
	{
		Common.facade.SendNotification("vv_photo_upload_back", code);
	}
}
