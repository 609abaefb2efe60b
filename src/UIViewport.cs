using UnityEngine;

/// <summary>
/// This script makes it easy to create viewports that display a part of the screen in Unity3D.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();

		if (sourceCamera == null)
		{
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			// Both corners go through the source camera, so the viewport follows them as they
			// move. It only updates when both are assigned.
			Vector3 p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Calculate what the rectangle would be if it was based on an orthographic camera's coordinates
			Rect rect = new Rect(p0.x / Screen.width, p1.y / Screen.height, (p1.x - p0.x) / Screen.width, (p0.y - p1.y) / Screen.height);
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
