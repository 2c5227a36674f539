// Stand-in for the FDT 1.x interop interfaces (the real interop assembly cannot be had here); written from the callers.

namespace Jigfdt.Fdt100
{
    /// <summary>The DTM as the frame hands it to an ActiveX view.</summary>
    public interface IDtm
    {
    }

    /// <summary>A DTM view the frame opens in a window of its own.</summary>
    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);
        bool PrepareToRelease();
    }
}
