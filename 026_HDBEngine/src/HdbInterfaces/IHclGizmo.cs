/*
 * Extends IHcl with service calls. It connects with Zugangsdaten and gets a Zugangsdaten back,
 * saves a plant, and fetches a data sheet or a plant by anlagennummer and kehrgebiet. It also
 * lists updates from a date in numbered blocks, or NoGis entries from a date. As an IDisposable,
 * it should be disposed after use.
 */
using System;
using WNInterfaces;

namespace HDB.Engine.HdbInterfaces
{
    public interface IHclGizmo : IHcl, IDisposable
    {
        Zugangsdaten Connect(Zugangsdaten zugangsdaten);

        IAnlageSpeichernResponse AnlageSpeichern(IAnlageType anlage);

        IAnlageDatenblattResponse AnlageDatenblatt(string anlagennummer, string kehrgebiet);

        IUpdatesResponse Updates(DateTime abDatum, decimal blockNr);

        IUpdatesResponse NoGis(DateTime abDatum);

        IAnlageType GetAnlage(string anlagennummer, string kehrgebietnr);
    }
}
