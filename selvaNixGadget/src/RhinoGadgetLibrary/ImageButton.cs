namespace RhinoGadgetLibrary.EtoCommonLib.CustomControls
{
    /// <summary>A button that shows its Image alone.</summary>
    public class ImageButton : Eto.Forms.Button
    {
    }
}
