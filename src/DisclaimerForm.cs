/*
 * A form that adds nothing to Form: no controls, text or handlers.
 */
using System.Windows.Forms;

namespace BulkPhoneNumbersUpdater
{
    public class DisclaimerForm : Form
    {
    }
}
