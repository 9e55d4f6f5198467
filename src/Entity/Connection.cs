/*
 * Plain data holder for a database connection's id, name, database, host, port, user credentials
 * and catalog.
 */
namespace Catcher.Entity
{
	public class Connection
	{	
		 public int id {get;set;}
		 public string name {get;set;}
		 public string database {get;set;}
		 public string host {get;set;}
		 public int port {get;set;}
		 public string user {get;set;}
		 public string password {get;set;}
		 public string catalog {get;set;}
	}
}
