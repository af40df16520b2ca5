/*
 * Uploads files from DataPath\<subfolder>\ERSTELLT over FTP and moves each uploaded file to the
 * matching GESENDET folder, reporting each step to the controller through InvokeNotifyChange.
 * Subclasses supply the subfolder, the file mask, the item factory and the config file name. The
 * constructor creates both folders and loads the file list. SendSingle and SendAll then open the
 * shared FtpService through CreateFtpChannel and hand over to SendFiles, which reloads the list
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using MeldaVex.FtpService;
using MeldaVex.GZip;
using WNClassLibrary;
using MAILTypes;
using MHSingleton;

namespace MAILEngine;

public abstract class FtpHandlerBase : IPdfHolder, IDisposable
{
    private int cntOk;
    private int cntAll;
    private readonly IMailController controller;
    private readonly List<IFtpItem> dmsList;
    private FtpService ftp;
    private IFtpItem currentItem;

    public FtpHandlerBase(ControllerBase cont)
    {
        dmsList = [];
        // cont must implement IMailController; otherwise controller is null and the folder checks
        // that follow throw. GetSubPath and GetSubFileMask are called from this constructor, so
        // overrides must not depend on subclass fields.
        controller = cont as IMailController;
        CheckDirectorys();
        LoadFileList();
    }
    protected abstract string GetSubPath();
    protected abstract string GetSubFileMask();
    protected abstract IFtpItem CreateFtpItem(FileInfo fileInfo);
    protected abstract string GetConfigFileName();

    public int CntOk => cntOk;

    public int CntAll => cntAll;

    protected IMailController Controller => controller;

    private string PathErstellt => Path.Combine(Path.Combine(controller.Configuration.DataPath, GetSubPath()), "ERSTELLT");

    private string PathGesendet => Path.Combine(Path.Combine(controller.Configuration.DataPath, GetSubPath()), "GESENDET");

    public IFtpItem CurrentItem => currentItem;

    protected virtual string GetConfigFile()
    {
        return Path.Combine(Controller.Configuration.IniPath, GetConfigFileName());
    }

    private void CheckDirectorys()
    {
        if (!Directory.Exists(PathErstellt))
            Directory.CreateDirectory(PathErstellt);
        if (!Directory.Exists(PathGesendet))
            Directory.CreateDirectory(PathGesendet);
    }

    private void LoadFileList()
    {
        dmsList.Clear();
        var di = new DirectoryInfo(PathErstellt);
        foreach (var fi in di.GetFiles(GetSubFileMask()))
        {
            IFtpItem dms = CreateFtpItem(fi);
            dmsList.Add(dms);
        }
    }

    public IEnumerable<IFtpItem> GetFileList()
    {
        return dmsList;
    }

    /// <summary>
    /// An object that is not an IFtpItem clears the selection; the controller is notified either
    /// way.
    /// </summary>
    public void SetSelectedItem(bool gesendet, object item)
    {
        currentItem = item as IFtpItem;
        controller.InvokeNotifyChange(this, (int)EventSign.PdfSelected, currentItem);
    }

    /// <summary>
    /// Deletes the file on disk and rebuilds the whole list from the folder instead of removing one
    /// entry.
    /// </summary>
    public void Delete(IFtpItem selectedItem)
    {
        if (selectedItem == null) return;

        selectedItem.FileInfo.Delete();
        LoadFileList();
        controller.InvokeNotifyChange(this, (int)EventSign.FtpList, null);
    }

    /// <summary>
    /// Returns false if nothing is selected, if the FTP channel fails, or if the selected file is
    /// no longer in ERSTELLT.
    /// </summary>
    public bool SendSingle()
    {
        bool previewIsOpen = controller.PreviewIsOpen;
        controller.InvokeNotifyChange((int)EventSign.CloseReport, null);
        // The one-second pause happens only when a preview was open before the close request.
        if (previewIsOpen)
            Thread.Sleep(1000);
        bool send = SendCurrentPdf();
        if (send)
            controller.InvokeNotifyChange(this, (int)EventSign.FtpProgress, 2);
        controller.InvokeNotifyChange(this, (int)EventSign.FtpList, null);
        return send;
    }

    public int SendAll()
    {
        bool previewIsOpen = controller.PreviewIsOpen;
        controller.InvokeNotifyChange(this, (int)EventSign.CloseReport, null);
        if (previewIsOpen)
            Thread.Sleep(1000);

        // A failed channel returns 0 and does not refresh the list.
        if (!CreateFtpChannel()) return 0;

        int ok = SendFiles(null);
        controller.InvokeNotifyChange(this, (int)EventSign.FtpList, null);
        // FtpProgress with 2 is raised only when every file was uploaded. With no files at all, ok
        // and cntAll are both 0, so it is raised then too.
        if (ok == cntAll)
            controller.InvokeNotifyChange(this, (int)EventSign.FtpProgress, 2);
        return ok;
    }

    private bool SendCurrentPdf()
    {
        if (currentItem == null) return false;
        if (!CreateFtpChannel()) return false;

        // The item's file name serves as the mask in SendFiles, so only that file is sent.
        return SendFiles(currentItem) > 0;
    }

    /// <summary>
    /// Connect is called on every send even though the service object is reused. Failures are
    /// logged rather than thrown and give false.
    /// </summary>
    private bool CreateFtpChannel()
    {
        try
        {
            if (!CheckConfig())
                throw new Exception("Keine Konfigurationsdatei (" + GetConfigFileName() + ") für die FTP-Verbindung vorhanden!");

            if (ftp == null)
            {
                // The progress handler is attached only when the service is created, so it is
                // never attached twice.
                ftp = new FtpService(GetConfigFile(), UnitLogin.GetPw(""), true);
                ftp.OnFtpProgress += DoOnFtpProgress;
            }
            if (ftp.Connect()) return true;
            try
            {
                throw new Exception("FTP-Verbindung konnte nicht hergestellt werden");
            }
            catch (Exception e1)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(
                  e1, MhLogEntry.MessageStatus.Error, null);
            }
            return false;
        }
        catch (Exception e)
        {
            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
            return false;
        }
    }

    private void DoOnFtpProgress(object sender, FtpProgressEventArgs e)
    {
        controller.InvokeNotifyChange(this, (int)EventSign.FtpTransfer, e);
    }

    /// <summary>
    /// If the config file is missing in IniPath, it is written from an embedded resource named
    /// after the assembly and the file, for example A.Dms.xml for an assembly named A. Returns
    /// false when no such resource exists.
    /// </summary>
    private bool CheckConfig()
    {
        if (File.Exists(GetConfigFile()))
            return true;
        var ass = Assembly.GetExecutingAssembly();
        string ressource = ass.GetName().Name + "." + GetConfigFileName();
        using (Stream s = ass.GetManifestResourceStream(ressource))
        {
            if (s == null) return false;

            using (var target = new FileStream(GetConfigFile(), FileMode.Create))
            {
                s.Seek(0, SeekOrigin.Begin);
                s.CopyTo(target);
            }
        }
        return File.Exists(GetConfigFile());
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~FtpHandlerBase()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
        // Only the FTP service is released, and only on an explicit Dispose.
        if (!disposing || (ftp == null)) return;
        ftp.Dispose();
        ftp = null;
    }

    private int SendFiles(IFtpItem pdf)
    {
        cntOk = 0;
        try
        {
            var di = new DirectoryInfo(PathErstellt);
            // A null pdf sends every file that matches the mask; otherwise the item's file name
            // selects just that file.
            var files = di.GetFiles(pdf == null ? GetSubFileMask() : pdf.FileInfo.Name);
            cntAll = files.Length;
            foreach (var fi in files)
            {
                var name = fi.Name;
                if (ftp.UploadAndRename(fi))
                {
                    // FileInfo.MoveTo throws if the target exists, so an older copy in GESENDET is
                    // deleted first.
                    if (File.Exists(Path.Combine(PathGesendet, name)))
                        File.Delete(Path.Combine(PathGesendet, name));
                    fi.MoveTo(Path.Combine(PathGesendet, name));
                    controller.InvokeNotifyChange(this, (int)EventSign.FtpProgress, 1);
                    cntOk++;
                }
                else
                {
                    fi.MoveTo(Path.Combine(fi.DirectoryName, name));
                    controller.InvokeNotifyChange(this, (int)EventSign.FtpProgress, 3);
                }
            }
            controller.InvokeNotifyChange(this, (int)EventSign.FtpProgress, 4);
            LoadFileList();
            controller.InvokeNotifyChange(this, (int)EventSign.FtpList, null);
        }
        catch (Exception e)
        {
            // An exception stops the loop at that file and skips the final events and the list
            // reload; the count reached so far is still returned.
            SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Warning, null);
        }
        return cntOk;
    }
}
