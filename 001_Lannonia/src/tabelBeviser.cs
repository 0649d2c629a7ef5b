/*
 * Builds SQL text for rows of the tabelBeviser table, commits such rows, and looks them up, all
 * through one StorageTable keyed on beviserID. Each writing method fills the active row of a fresh
 * StorageDataWorker with column values. It then hands that worker to DT, which turns it into
 * insert or update SQL or commits it directly. load goes the other way: it selects on type and
 * number and returns the found id through its ref parameter.
 */
using System;
using Microsoft.Data.SqlClient;

namespace Lannonia
{
	class tabelBeviser
	{
		StorageTable DT = new StorageTable("tabelBeviser", "beviserID");

		/// <summary>
		/// Sets the key column beviserID next to the three closing columns, so the worker carries
		/// which row the update is for.
		/// </summary>
		public string SQLupdate(int beviserID, DateTime DatoLukket, int BilagLukket, int loginIDLukket)
		{
			var DW = new StorageDataWorker();
			DW.activeRow.setInt("beviserID", beviserID);
			DW.activeRow.setDateTime("DatoLukket", DatoLukket);
			DW.activeRow.setInt("BilagLukket", BilagLukket);
			DW.activeRow.setInt("loginIDLukket", loginIDLukket);
			return DT.getUpdateSQL(DW);
		}



		public string SQLInsert(DateTime Dato, int Login, int Bilag, BevisTyper BevisType, String BevisNr, decimal Belob, int Afdeling)
		{
			var DW = new StorageDataWorker();

			DW.activeRow.setDateTime("Dato", Dato);
			DW.activeRow.setInt("loginID", Login);
			DW.activeRow.setInt("Bilag", Bilag);
			// The enum is stored as its int value, the same form load compares against.
			DW.activeRow.setInt("BevisType", (int)BevisType);
			DW.activeRow.setString("BevisNr", BevisNr);
			DW.activeRow.setDecimal("Belob", Belob);
			DW.activeRow.setInt("Afdeling", Afdeling);

			return DT.getInsertSQL(DW);
		}

		/// <summary>
		/// Writes an already-closed row: the closing date, voucher and login repeat the opening
		/// Dato, Bilag and Login.
		/// </summary>
		public string SQLInsertKomplet(DateTime Dato, int Login, int Bilag, BevisTyper BevisType, string BevisNr, decimal Belob, int Afdeling)
		{
			var DW = new StorageDataWorker();

			DW.activeRow.setDateTime("Dato", Dato);
			DW.activeRow.setInt("loginID", Login);
			DW.activeRow.setInt("Bilag", Bilag);
			DW.activeRow.setInt("BevisType", (int)BevisType);
			DW.activeRow.setString("BevisNr", BevisNr);
			DW.activeRow.setDecimal("Belob", Belob);
			DW.activeRow.setInt("Afdeling", Afdeling);

			DW.activeRow.setDateTime("DatoLukket", Dato);
			DW.activeRow.setInt("BilagLukket", Bilag);
			DW.activeRow.setInt("loginIDLukket", Login);

			return DT.getInsertSQL(DW);
		}

		/// <summary>
		/// Takes the same columns as SQLInsert, but commits them through DT instead of returning
		/// SQL text.
		/// </summary>
		public void insert(DateTime Dato, int Login, int Bilag, BevisTyper BevisType, String BevisNr, decimal Belob, int Afdeling)
		{
			var DW = new StorageDataWorker();

			DW.activeRow.setDateTime("Dato", Dato);
			DW.activeRow.setInt("loginID", Login);
			DW.activeRow.setInt("Bilag", Bilag);
			DW.activeRow.setInt("BevisType", (int)BevisType);
			DW.activeRow.setString("BevisNr", BevisNr);
			DW.activeRow.setDecimal("Belob", Belob);
			DW.activeRow.setInt("Afdeling", Afdeling);

			DT.Commit(DW);
		}

		/// <summary>
		/// Only the first matching row is read. If the select fails or finds nothing, beviserID is
		/// set to 0 and false is returned.
		/// </summary>
		public bool load(ref int beviserID, BevisTyper BevisType, string BevisNr, StorageDataWorker DW, string fields="*")
		{
			// A null BevisNr is treated as empty, and single quotes are doubled, so O'1 becomes
			// 'O''1' inside the literal.
			if (DT.Select(SQLType.standard, fields, "BevisType=" + ((int)BevisType).ToString() + " AND BevisNr='" + (BevisNr ?? "").Replace("'", "''") + "'"))
			{
				if (DT.findNextRow(DW))
				{
					beviserID = DW.activeRow.getInt("beviserID");
					return true;
				}
			}
			beviserID = 0;
			return false;
		}
	}
}
