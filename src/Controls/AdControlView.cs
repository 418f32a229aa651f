using Xamarin.Forms;

namespace com.cydavia.handbags_designs.Controls
{
    /// <summary>
    /// The ad banner's place in the shared code. Ads are a service of the phone projects and
    /// are not part of this repository: here the slot stays empty.
    /// </summary>
    public class AdControlView : View
    {
    }
}
