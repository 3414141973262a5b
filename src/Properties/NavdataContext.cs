using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using App.Views;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace obvanex.Properties.Data.Navdata
{
	/// <summary>
	/// The navdata database, read only: the legs of the SIDs, STARs and approaches, in the tables
	/// tbl_sids, tbl_stars and tbl_iaps, whose columns are the property names in snake case
	/// (airport_identifier, seqno, altitude1…).
	/// </summary>
	public sealed class NavdataContext : DbContext
	{
		public DbSet<Sid> Sids { get; set; }

		public DbSet<Star> Stars { get; set; }

		public DbSet<Iap> Iaps { get; set; }

		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			string file = Path.Combine(GridSortOptions.GetDirectory(), Settings.Default.NavdataDatabasePath);
			optionsBuilder.UseSqlite(new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadOnly }.ToString());
		}

		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Sid>().ToTable("tbl_sids").HasNoKey();
			modelBuilder.Entity<Star>().ToTable("tbl_stars").HasNoKey();
			modelBuilder.Entity<Iap>().ToTable("tbl_iaps").HasNoKey();
			foreach (IMutableProperty property in modelBuilder.Model.GetEntityTypes().SelectMany(type => type.GetProperties()))
			{
				property.SetColumnName(Regex.Replace(property.Name, "(?<=[a-z])([A-Z])", "_$1").ToLowerInvariant());
			}
		}
	}

	/// <summary>
	/// A leg of a procedure.
	/// </summary>
	public abstract class ProcedureLeg
	{
		public string AirportIdentifier { get; set; }

		public string ProcedureIdentifier { get; set; }

		public string TransitionIdentifier { get; set; }

		public long Seqno { get; set; }

		public string WaypointIdentifier { get; set; }

		public double? MagneticCourse { get; set; }

		public string TurnDirection { get; set; }

		public string PathTermination { get; set; }

		public string AltitudeDescription { get; set; }

		public long? Altitude1 { get; set; }

		public long? Altitude2 { get; set; }

		public string SpeedLimitDescription { get; set; }

		public long? SpeedLimit { get; set; }
	}

	public sealed class Sid : ProcedureLeg
	{
	}

	public sealed class Star : ProcedureLeg
	{
	}

	public sealed class Iap : ProcedureLeg
	{
	}
}
