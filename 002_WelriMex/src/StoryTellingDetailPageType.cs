/// <summary>
/// How a download slideshow page comes in (DownloadStoryTellingDetailData.page_type).
/// </summary>
public enum StoryTellingDetailPageType
{
    Normal = 0,
    FadeOut = 1,    // fades to black and back in over effect_duration
}
