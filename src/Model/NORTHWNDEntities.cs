/*
 * Entity Framework Core context that exposes the Orders table and connects to PostgreSQL through
 * the NORTHWNDEntities connection string in the application configuration.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace AspGrid.Model
{
	public class NORTHWNDEntities : DbContext
	{
		public virtual DbSet<Order> Orders { get; set; }

		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["NORTHWNDEntities"].ConnectionString);
		}
	}
}
