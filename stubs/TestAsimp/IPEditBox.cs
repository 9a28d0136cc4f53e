// STUB: stands in for TestAsimp.IPEditBox, an outside IPv4 address edit control that cannot be
// had. It is a plain text box; IpAddressEdit is the IPv4 address typed in it, or null while the
// text is no such address. Only the members InsertIpAddress uses are here.
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TestAsimp
{
    public class IPEditBox : TextBox
    {
        public IPAddress IpAddressEdit
        {
            get
            {
                IPAddress address;
                // Four dotted parts only, so "224.1" is no address here.
                if (Text.Split('.').Length == 4 && IPAddress.TryParse(Text, out address) &&
                    address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address;
                }
                return null;
            }
            set
            {
                Text = value == null ? string.Empty : value.ToString();
            }
        }
    }
}
