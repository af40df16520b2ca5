/*
 * Finds or creates a party record for a given object within a caller's transaction. FindPartei
 * loads every party of the object into one reused record list. It then matches the incoming party,
 * first by Wgsnr and Stiege and then by name. A candidate is accepted only if one name contains
 * the other. InsertPartei appends to that same loaded list and posts it, so it relies on
 * FindPartei having just filled the list.
 */
using System;
using System.Linq;
using MeldaVex.DBConnection;
using QuaneNo;
using ValreVio;

using WNClassLibrary;
using QuaneNo.Records.Anlage.TableEnhanced;
using MeldaVex.DBLoader;

namespace HDB.Engine
{
    public class DataModulPartei : DataModulBase
    {
        private RecordList<EVwPartei> parteien { get; }
        public DataModulPartei(DbController cont) : base(cont)
        {
            parteien = new RecordList<EVwPartei>(DbConn, TableFactoryHDB.ParteienImObjekt(DevInfo.DbLoader.DbVersion));
        }

        public int? FindPartei(IDataTransaction trans, string objekt, EVwPartei partei)
        {
            if (string.IsNullOrEmpty(objekt))
                return null;
            // The object is bound as a query parameter and the list is cleared before loading, so
            // results from an earlier call do not mix in.
            parteien.Table.GetParameterByName("@Objekt").Value = objekt;
            parteien.Clear();
            parteien.Load(trans);

            if (parteien.Count == 0)
            {
                return InsertPartei(trans, partei);
            }
            EVwPartei found = parteien.FirstOrDefault(p => MhFunctions.IsEqualString(p.Wgsnr, partei.Wgsnr, false) && MhFunctions.IsEqualString(p.Stiege, partei.Stiege, false));
            if (found == null)
            {
                found = parteien.FirstOrDefault(p => MhFunctions.IsEqualString(p.Name, partei.Name, false));
            }
            // Whichever way a candidate was found, it still needs a non-empty name that contains,
            // or is contained in, the incoming name. Otherwise it is rejected.
            if (!string.IsNullOrEmpty(found?.Name))
            {
                if (found.Name.Contains(partei.Name) || partei.Name.Contains(found.Name))
                {
                    return found.Parteiid;
                }
            }

            // If the object already has parties but none matched, null is returned and nothing is
            // inserted.
            if (parteien.Any())
                return null;

            return InsertPartei(trans, partei);

        }
        private int? InsertPartei(IDataTransaction trans, EVwPartei partei)
        {
            // The new id is assigned before posting, so the caller gets it back on success.
            partei.Parteiid = GetNextId(trans);

            if (string.IsNullOrEmpty(partei.Wgsnr)) //a wgsnr is required in row
                partei.Wgsnr = "X1";

            parteien.Add(partei);
            // If the post fails, null is returned.
            if (parteien.Post(trans))
            {
                return partei.Parteiid;
            }

            return null;

        }
    }
}
