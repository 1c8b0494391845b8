// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    /// <summary>The current language code; localized fields are named "Field code".</summary>
    public static class Localization
    {
        public static string Language { get; set; } = string.Empty;
    }
}
