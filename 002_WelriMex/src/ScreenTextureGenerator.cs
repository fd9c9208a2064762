/*
 * Copies the whole screen from the active render target into a new RGB24 texture with mipmaps,
 * then calls Apply to upload it before returning it.
 */
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using WelriMex.Logic;
using UnityEngine.EventSystems;


public class ScreenTextureGenerator : MonoBehaviour
{
	// 화면을 캡처해서 텍스쳐화하여 반환합니다.
    public static Texture2D GetScreenTexture()
    {
		int my_width = Screen.width;
		int my_height = Screen.height;
		Texture2D screenTexture = new Texture2D(my_width, my_height, TextureFormat.RGB24, true);
		screenTexture.ReadPixels(new Rect(0, 0, my_width, my_height), 0, 0);
		screenTexture.Apply();
		return screenTexture;
	}
}
