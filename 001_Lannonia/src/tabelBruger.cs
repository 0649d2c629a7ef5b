/*
 * Keeps the logged-in user as static fields of the nested User class, shared by the whole process.
 * Find loads a user by login name into these fields and into the shared DW, and can claim the user
 * through the InUse bit. save, LockUser and UnLockUser write the fields back through that same DW,
 * so they depend on Find having filled it first. BrugerNavn and LoadCachePrima are lookups that
 * leave the current user untouched.
 */
using System;
using Microsoft.Data.SqlClient;

namespace Lannonia
{
	class tabelBruger
	{
		public static class User
		{
			public static int brugerID = 0;
			public static String Bruger = "";
			public static String Navn = "";
			public static bool Admin = false;
			public static bool Prima = false;
			/// <summary>
			/// Placeholder with no bit names; Find replaces it with a handler built from the stored
			/// Options value.
			/// </summary>
			public static BitHandler Bit = new BitHandler(0, new string[] {""}, "");

			static StorageTable DT = new StorageTable("tabelBruger", "brugerID");
			static StorageDataWorker DW = new StorageDataWorker();

			public static void save()
			{
				DW.activeRow.setString("Bruger", Bruger);
				DW.activeRow.setString("Navn", Navn);
				// Flags are stored as 1 or 0; Find reads back only 1 as true.
				DW.activeRow.setInt("Admin", Admin == true ? 1 : 0);
				DW.activeRow.setInt("Prima", Prima == true ? 1 : 0);
				DW.activeRow.setInt("Options", Bit.Bits);
				DT.Commit(DW);
			}

			public static string BrugerNavn(int brugerID)
			{
				// The integer id is compared as a quoted literal; a missing user yields an empty
				// string.
				if (DT.Select(SQLType.standard, "Navn", $"brugerID='{brugerID}'", "", ""))
				{
					// A worker of its own, so a later save() still writes to the row from Find.
					StorageDataWorker DW = new StorageDataWorker();
					if (DT.findNextRow(DW))
					{
						return DW.activeRow.getString("Navn");
					}
				}
				return "";
			}

			public static modDataCache LoadCachePrima()
			{
				// Local table and worker, so this query does not replace the selection or row held
				// by the static DT and DW.
				StorageTable DT = new StorageTable("tabelBruger", "brugerID");
				StorageDataWorker DW = new StorageDataWorker();
				var DC = new modDataCache();
				if (DT.Select(SQLType.standard, "brugerID,Navn", "Prima=1", "Navn"))
				{
					while (DT.findNextRow(DW))
					{
						DC.newCache();
						DC.set(DW.activeRow.getInt("brugerID"));
						DC.set(DW.activeRow.getString("Navn"));
						DC.saveCache();
					}
				}
				return DC;
			}

			public static void UnLockUser()
			{
				Bit.setBit("InUse", false);
				save();
			}
			public static void LockUser()
			{
				Bit.setBit("InUse", true);
				save();
			}

			public static bool Find(string n, bool LockFoundUser)
			{
				if (!DT.Select(SQLType.standard, "*", $"Bruger='{(n ?? "").Replace("'", "''")}'"))
				{
					subformSvarBoks.Svar(null, "Kunne ikke hente sælger");
					return false;
				}
				// A new worker per lookup, which save() later commits through.
				DW = new StorageDataWorker();
				if (DT.findNextRow(DW))
				{
					brugerID = DW.activeRow.getInt("brugerID");
					Bruger = DW.activeRow.getString("Bruger");
					Navn = DW.activeRow.getString("Navn");
					Admin = DW.activeRow.getInt("Admin") == 1;
					Prima = DW.activeRow.getInt("Prima") == 1;
					// The user fields are already overwritten here, even if the lock check below
					// then refuses.
					Bit = new BitHandler(DW.activeRow.getInt("Options"), new string[] {"DGiPos", "InUse", "SelfCheckOut"}, "100");
					if (LockFoundUser)
					{
						// An already set InUse bit refuses the login and leaves the stored bit as
						// it is; otherwise the bit is set and saved at once.
						if (Bit.getBit("InUse"))
						{
							subformSvarBoks.Svar(null, "Sælger benyttes allerede på en anden kasse");
							return false;
						}
						LockUser();
					}
					return true;
				}
				return false;
			}
		}
	}
}
