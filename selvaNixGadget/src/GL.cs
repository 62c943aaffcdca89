using RhinoGadgetLibrary.Localization;

namespace selvaNixGadget
{
    /// <summary>The plug-in's shared Localizer.</summary>
    public static class GL
    {
        public static readonly Localizer L = Localizer.Create();
    }

    /// <summary>Layout constants of the plug-in's panels.</summary>
    public static class C
    {
        public const int RADIO_PADDING = 10;
    }
}
