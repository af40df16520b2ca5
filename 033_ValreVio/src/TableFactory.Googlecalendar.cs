/*
 * Gives GOOGLECALENDAR a hand-written TableDescription, with its four SQL statements and its
 * parameter list set together in one initializer.
 */
using MeldaVex.DBConnection;
using System.Data;

namespace ValreVio
{
    public partial class TableFactory
    {
        public static TableDescription GetTableGooglecalendarFix()
        {
			// Fixed SQL for GOOGLECALENDAR, keyed by ID.
			return new TableDescription( "Googlecalendar" ) { SqlSelect = @"SELECT ID, MITARBEITER, GOOGLENAME, LASTSYNC
							FROM GOOGLECALENDAR", SqlInsert = @"INSERT INTO GOOGLECALENDAR (
							ID, MITARBEITER, GOOGLENAME, LASTSYNC)
							VALUES (
							@Id, @Mitarbeiter, @Googlename, @Lastsync)", SqlUpdate = @"UPDATE GOOGLECALENDAR SET
							MITARBEITER=@Mitarbeiter, GOOGLENAME=@Googlename, LASTSYNC=@Lastsync
							WHERE ID=@Id", SqlDelete = @"DELETE FROM GOOGLECALENDAR WHERE ID=@Id",
				Parameters =
				{
					new SqlParameterData(@"@Id", DbType.Int32),
					new SqlParameterData(@"@Mitarbeiter", DbType.String, 20),
					new SqlParameterData(@"@Googlename", DbType.String, 255),
					new SqlParameterData(@"@Lastsync", DbType.DateTime),
				}, ParameterCreated = true };
        }
    }
}
