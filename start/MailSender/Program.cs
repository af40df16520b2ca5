using System;
using MAIL.View;
using MAILController;
using MAILPlattformAdapter;

namespace MailSender
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var pa = PlattformAdapterMail.NewInstance();
            var vg = new ViewGeneratorMail();
            // The controller is disposed when RunApplication returns or throws.
            using (var c = new ControllerMailSender(pa, vg))
            {
                c.RunApplication();
            }
        }
    }
}
