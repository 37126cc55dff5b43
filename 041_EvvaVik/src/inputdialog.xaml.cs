/*
 * A WPF dialog that asks for an IP address, prefilled with the first address DNS lists for this
 * host. OK stores the typed text and sets the success flag. Cancel only closes. IsLocalIpAddress
 * compares the stored address with the prefilled one.
 */
#region using...
using System.Net;
using System.Windows;
#endregion

namespace EvvaVik {

  public partial class InputDialog : Window {

    // Fields ...
    #region Fields...
    private bool _ok;

    private string _ipAddress = string.Empty;
    /// <summary>
    /// Assigned only in the constructor. It stays empty when the host reports no addresses.
    /// </summary>
    private readonly string _localIpAddress = string.Empty; 
    #endregion 

    // Constructors ...
    #region Constructors...
    public InputDialog() {
      this.InitializeComponent();

      string strHostName = Dns.GetHostName();
      IPHostEntry iphostentry = Dns.GetHostByName(strHostName);
      IPAddress[] ipaddress = iphostentry.AddressList;

      // With no addresses, both fields stay empty. IsLocalIpAddress then reports true until OK
      // stores different text.
      if (ipaddress.Length >= 1) {
        this.ipAddressTextBox.Text = ipaddress[0].ToString();
        _localIpAddress = this.ipAddressTextBox.Text;

        _ipAddress = this.ipAddressTextBox.Text;
      }
    }
    #endregion 

    public string IpAddress {
      get {
        return _ipAddress;
      }
    }

    public bool OK {
      get {
        return _ok;
      }
    }

    public bool IsLocalIpAddress {
      get {
        return string.Compare(_ipAddress, _localIpAddress, System.StringComparison.OrdinalIgnoreCase) == 0 ? true : false;
      }
    }

    #region Events...
    private void OnOkButtonClick(object sender, RoutedEventArgs e) {
      _ipAddress = this.ipAddressTextBox.Text;
      _ok = true;
      this.Close();
    }

    /// <summary>
    /// Cancel keeps the prefilled address, so IpAddress still returns it while OK is false.
    /// </summary>
    private void OnCancelButtonClick(object sender, RoutedEventArgs e) {
      _ok = false;
      this.Close();
    } 
    #endregion

  }

}
