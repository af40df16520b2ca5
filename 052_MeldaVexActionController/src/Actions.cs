namespace MeldaVex.ActionController
{
    /// <summary>
    /// The action ids the controllers switch on: the AGWR unit check (12) and the views
    /// 13 (AGWR unit), 15 (owner address) and -22 (GIS address) of the heating-database sync.
    /// </summary>
    public enum Actions
    {
        ShowSaveAsDialog = -22,
        ShowLicenseDialog = 12,
        ShowDefaultView = 13,
        ShowOpenDialog = 15,
        NoModulLicence = 16
    }
}
