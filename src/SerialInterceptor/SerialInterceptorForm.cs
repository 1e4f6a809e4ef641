using System.Windows.Forms;

namespace AlraDex.SerialInterceptor
{
    // Only its launch is in the first commit: a plain window with its title.
    public class SerialInterceptorForm : Form
    {
        public SerialInterceptorForm()
        {
            Text = "Serial Interceptor";
        }
    }
}
