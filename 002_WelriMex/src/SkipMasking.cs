using UnityEngine;
/// <summary>
/// 特定のウィンドウをマスキング機能によってスキップするコンポーネント
/// 例）ポップアップの背景
/// </summary>
public class SkipMasking : MonoBehaviour
{

}
