/*
 * Routes numbered UI actions to three handlers (mail module, DMS and support), each built in the
 * constructor with this controller passed in. InternalHandleAction maps each known action id to a
 * handler call or to a view made by the ViewGenerator and returns true; any other id returns
 * false. Exceptions are written to the shared error logger and answered with false. Dispose
 * releases only the mail module, and the explicit IMailController methods let handlers raise
 * change notifications through the protected base.
 */
using System;
using WNClassLibrary;
using WNClassLibrary.MVC;
using MAILEngine;
using MAILTypes;
using MHSingleton;

namespace MAILController
{
    public class ControllerMailSender : ControllerBase, IMailController, IDisposable
    {
        /// <summary>
        /// Each id selects one case in InternalHandleAction.
        /// </summary>
        private const int IdSelectRecipientItem  = 1;
        private const int IdSelectFlatListItem   = 2;
        private const int IdSelectFolderItem     = 3;
        private const int IdChangeMailViewTab    = 4;
        private const int IdEditPostMail         = 5;
        private const int IdSendMail             = 6;
        private const int IdSendAll              = 7;
        private const int IdSendTest             = 8;
        private const int IdNewMail              = 9;
        private const int IdOpenMail             = 11;
        private const int IdDeleteMail           = 12;
        private const int IdSendFtp              = 13;
        private const int IdSendAllFtp           = 14;
        private const int IdNewSendMailDialogNew = 15;
        private const int IdDeleteFileItem       = 16;
        private const int IdSelectFtpListItem    = 17;

        /// <summary>
        /// Passed as actionParam to the FTP send actions to pick the handler.
        /// </summary>
        private const int BtnsKindDms     = 1;
        private const int BtnsKindSupport = 2;

        /// <summary>
        /// Not readonly because Dispose sets it to null; after disposal MailHandler returns null
        /// and mail actions would throw NullReferenceException.
        /// </summary>
        ModulMailSender      mailHandler;
        readonly DmsHandler  dms;
        readonly SupportHandler support;

        public ModulMailSender MailHandler => mailHandler;

        public DmsHandler Dms => dms;

        public SupportHandler Support => support;
        
        public bool PreviewIsOpen { get; set; }

        public IConfiguration Configuration => PlattformAdapter.Configuration;

        public void RunApplication()
        {
            ViewGenerator.RunApplication( MailHandler );
        }


        public ControllerMailSender( IPlattformAdapter pfAdapter, ViewGeneratorBase viewGen ) : base( pfAdapter, viewGen )
        {
            // ModulMailSender receives this before dms and support are assigned, so both are still
            // null if it reads them inside its own constructor.
            mailHandler = new ModulMailSender( this );
            dms         = new DmsHandler( this );
            support     = new SupportHandler( this );
        }


        protected override bool InternalHandleAction( int actionId, object actionParam, ref HandleActionResult actionResult )
        {
            switch( actionId )
            {
                case IdSelectRecipientItem:
                case IdSelectFlatListItem:
                    mailHandler.SetSelectedItem( false, actionParam );
                    return true;

                case IdSelectFtpListItem:
                    // The runtime type of the parameter picks the handler: PdfInfo goes to DMS,
                    // FtpInfo to support; any other value, including null, is ignored yet still
                    // reported as handled.
                    if( actionParam is PdfInfo )
                    {
                        dms.SetSelectedItem( false, actionParam );
                    }
                    else if( actionParam is FtpInfo )
                    {
                        Support.SetSelectedItem( false, actionParam );
                    }

                    return true;

                case IdSelectFolderItem:
                    mailHandler.SetSelectedGroup( false, actionParam );
                    return true;

                case IdChangeMailViewTab:
                    mailHandler.PrepareMailHandler();
                    return true;

                case IdEditPostMail:
                    // Editing the post mail uses ShowDlg, whereas the new-mail views below use
                    // Show.
                    ViewGenerator.CreateView( this, actionId ).ShowDlg();
                    return true;

                case IdNewMail:
                    ViewGenerator.CreateView( this, actionId ).Show();
                    return true;

                case IdNewSendMailDialogNew:
                    ViewGenerator.CreateView( this, actionId ).Show();
                    return true;

                case IdDeleteMail:
                    mailHandler.Delete( false );
                    return true;

                case IdDeleteFileItem:
                    // The as-cast yields null when the parameter is not an IFtpItem, and Delete
                    // then receives null.
                    Dms.Delete( actionParam as IFtpItem );
                    return true;

                case IdSendMail:
                    mailHandler.SendSingle( false );
                    return true;

                case IdSendFtp:
                    // int.Equals(object) matches only a boxed int of equal value: a boxed 1 sends
                    // via DMS, a boxed 2 via support, while null, a long 1 or any other value
                    // sends nothing.
                    if( BtnsKindDms.Equals( actionParam ) )
                    {
                        dms.SendSingle( );
                    }
                    else if( BtnsKindSupport.Equals( actionParam ) )
                    {
                        Support.SendSingle( );
                    }

                    return true;

                case IdSendAllFtp:
                    if( BtnsKindDms.Equals( actionParam ) )
                    {
                        dms.SendAll();
                    }
                    else if( BtnsKindSupport.Equals( actionParam ) )
                    {
                        Support.SendAll();
                    }

                    return true;

                case IdSendTest:
                    // A test send takes the single-send path with the test flag set.
                    mailHandler.SendSingle( true );
                    return true;

                case IdSendAll:
                    mailHandler.SendAll();
                    return true;

                case IdOpenMail:
                    mailHandler.OpenMail();
                    return true;

                default:
                    return( false );
            }
        }


        protected override bool InternalHandleException(Exception exception)
        {
            // Logged with Exception status and no extra payload; returning false reports the
            // exception as not handled.
            SingletonProvider<MhErrorLogger>.Instance.Add(exception, MhLogEntry.MessageStatus.Exception, null);
            return (false);
        }


        public void Dispose()
        {
            // The finalizer is suppressed because the managed mail module has now been released.
            Dispose( true );
            GC.SuppressFinalize( this );
        }


        ~ControllerMailSender()
        {
            // With disposing false nothing is released, since the mail module is a managed object.
            Dispose(false);
        }


        protected virtual void Dispose( bool disposing )
        {
            // The null check plus the reset to null make a second Dispose call do nothing.
            if( disposing && mailHandler != null )
            {
                mailHandler.Dispose();
                mailHandler = null;
            }
        }
        // only IMailController is allowed to use this methods
        void IMailController.InvokeNotifyChange( int notificationPdfinfoChanged, object param )
        {
            // Being an explicit interface implementation, this is reachable only through an
            // IMailController reference and forwards to the protected base method.
            base.InvokeNotifyChange( notificationPdfinfoChanged, param );
        }


        // only IMailController is allowed to use this methods
        void IMailController.InvokeNotifyChange( object sender, int notificationPdfinfoChanged, object param )
        {
            // Same forwarding as above, with the sender passed through to the base.
            base.InvokeNotifyChange( sender, notificationPdfinfoChanged, param );
        }
    }
}
