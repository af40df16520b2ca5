/*
 * Builds descriptions of the address and place tables with explicit select, insert, update and
 * delete SQL and typed parameters. Each call creates a new instance, so a caller can change one
 * without affecting the next call.
 */
using System;
using System.Data;

using MeldaVex.DBConnection;

namespace QuaneNo.Records.TablesEnhanced
{
	public static class TableFactoryAdressen
	{
		public static TableDescription GetTableAdresseForOrt()
		{
			// The select joins ADRESSE to ORT. SqlCondition filters by postal code and place name,
			// so @Plz and @Ortsname feed only that filter, while @Id, @Strasse and @Ort feed the
			// change statements. For example, @Plz 1010 with @Ortsname Wien returns the addresses
			// of that place.
			var result = new TableDescription("AdresseForOrt")
			             {
				             SqlSelect = @"SELECT A.ID, A.STRASSE, A.ORT
							FROM ADRESSE A
                            JOIN ORT ON A.Ort=ORT.ID",
				             // Insert und Update ist erforderlich bei MT.
				             SqlInsert = @"INSERT INTO ADRESSE (
											ID, STRASSE, ORT)
											VALUES (
											@ID, @STRASSE, @ORT)",
				             SqlUpdate = @"UPDATE ADRESSE SET
											ID=@Id, STRASSE=@Strasse, ORT=@Ort
											WHERE ID=@Id",
				             SqlDelete = @"DELETE FROM ADRESSE WHERE ID=@Id",
				             SqlCondition = @"WHERE PLZ=@Plz AND Ort.Ort=@Ortsname",
				             AutoGenerateChangeSql = true,
				             Parameters =
				             {
					             new SqlParameterData("@Id", DbType.Int32),
					             new SqlParameterData("@Strasse", DbType.String, 40),
					             new SqlParameterData("@Plz", DbType.String, 20),
					             new SqlParameterData("@Ortsname", DbType.String, 255),
                                 new SqlParameterData("@Ort", DbType.Int32)
                                 
			             },
			             TableId = 1002,
			             ParameterCreated = true
		             };
			return result;
		}

		public static TableDescription GetTableOrt()
		{
			// Plain place table without a condition. Its @Plz is limited to 6 characters, while
			// the address table's filter parameter allows 20.
			var result = new TableDescription("Ort")
			             {
				             SqlSelect = @"SELECT ID, PLZ, STAAT, ORT
											FROM ORT",
				             SqlInsert = @"INSERT INTO ORT (
											ID, PLZ, STAAT, ORT)
											VALUES (@ID, @PLZ, @STAAT, @ORT)",
				             SqlUpdate = @"UPDATE ORT SET
											ID=@Id, PLZ=@Plz, STAAT=@Staat, ORT=@Ort
											WHERE ID=@Id",
				             SqlDelete = @"DELETE FROM ORT WHERE ID=@Id",
				             AutoGenerateChangeSql = true,
				             Parameters =
				             {
					             new SqlParameterData("@Id", DbType.Int32),
					             new SqlParameterData("@Plz", DbType.String, 6),
					             new SqlParameterData("@Staat", DbType.String, 3),
					             new SqlParameterData("@Ort", DbType.String, 40),
			             },
			             ParameterCreated = true,
			             TableId = 1054
		             };
			return result;
		}
	}
}
