// Stand-in for the TWAIN scanner wrapper (a device) that 008 PhotoManager uses: only the members
// 008 calls. No scanner is attached here, so Select finds no source and Acquire ends with an empty
// transfer followed by the close request, the way a scan that brought no image ends.
using System.Collections.Generic;
using System.Windows.Media;

public class WpfTwain
{
    public delegate void TwainTransferReadyHandler(WpfTwain sender, List<ImageSource> imageSources);
    public delegate void TwainCloseRequestHandler(WpfTwain sender);

    public event TwainTransferReadyHandler TwainTransferReady;
    public event TwainCloseRequestHandler TwainCloseRequest;

    public bool Select()
    {
        return false;
    }

    public void Acquire(bool v_blnShowUI)
    {
        TwainTransferReadyHandler hdlTransferReady = TwainTransferReady;
        if (hdlTransferReady != null)
            hdlTransferReady(this, new List<ImageSource>());
        TwainCloseRequestHandler hdlCloseRequest = TwainCloseRequest;
        if (hdlCloseRequest != null)
            hdlCloseRequest(this);
    }
}
