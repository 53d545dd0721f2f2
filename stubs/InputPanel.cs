// Stand-in for the device's on-screen keyboard: there is none here, so it only keeps Enabled.
namespace Dbasic
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
