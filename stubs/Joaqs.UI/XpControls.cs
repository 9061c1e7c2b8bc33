// Stand-in for the third-party Joaqs.UI control library, which no package registry serves.
// Each class is the plain WinForms control it is named after and adds no member: the forms of
// the route program use only what they inherit.
namespace Joaqs.UI
{
	public class XpButton : System.Windows.Forms.Button
	{
	}

	public class XpRadioButton : System.Windows.Forms.RadioButton
	{
	}

	public class XpComboBox : System.Windows.Forms.ComboBox
	{
	}
}
