/*
 * Carries the inputs and outcome of one sync operation. The kind of sync, target devices, year,
 * FTP flag and device key go in, and Ok, Message and MessageTyp report back. TransferItems, for
 * example, reads SelectedClients and sets Ok and Message on failure.
 */
using System;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.DBLoader;
using QuaneNo;

namespace JALVORO.Engine.Helper
{
    [Serializable]
    public class FullSyncParams
    {
        public Syncart SyncArt { get; set; }

        public enum Syncart
        {
            NeuesJahr,
            NeuesDevice,
            ChangeDeviceName,
            SendPdf,
            DeviceDelete
        }

        public RecordAnwender[] SelectedClients { get; set; }

        public Int16 Jahr { get; set; }
        public bool UseFtp { get; set; }
        public string DeviceKey { get; set; }

        public string Message { get; set; }
        public MessageTyp MessageTyp { get; set; }
        public bool Ok { get; set; }

        public override string ToString()
        {
            // Joins device names, each followed by a space, so devices A and B give "A B ".
            var tmp = "";
            foreach (RecordAnwender cli in SelectedClients)
            {
                tmp += cli.Name + " ";
            }

            return tmp;
        }

    }
}
