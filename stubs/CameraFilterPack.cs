// Stand-in for the Camera Filter Pack's image effects (a renderer's work): one component for each effect
// that kontrolaEfekata adds, with the fields that it sets, and nothing drawn.
using UnityEngine;

/// <summary>
/// These components draw nothing, unlike the pack's effects, which filter the camera image.
/// </summary>
public class CameraFilterPack_TV_Posterize : MonoBehaviour
{
	public float Posterize;
}

public class CameraFilterPack_Pixelisation_Dot : MonoBehaviour
{
	public float Size;
	public float LightBackGround;
}

public class CameraFilterPack_Edge_Neon : MonoBehaviour
{
	public float EdgeWeight;
}

public class CameraFilterPack_Drawing_Toon : MonoBehaviour
{
	public float Threshold;
	public float DotSize;
}

public class CameraFilterPack_Drawing_Manga_Color : MonoBehaviour
{
	public float DotSize;
}

public class CameraFilterPack_Drawing_Manga5 : MonoBehaviour
{
	public float DotSize;
}

public class CameraFilterPack_Drawing_Manga4 : MonoBehaviour
{
	public float DotSize;
}

public class CameraFilterPack_Drawing_Curve : MonoBehaviour
{
	public float Size;
}

public class CameraFilterPack_Drawing_Crosshatch : MonoBehaviour
{
	public float Width;
}

public class CameraFilterPack_Drawing_CellShading : MonoBehaviour
{
	public float EdgeSize;
	public float ColorLevel;
}
