/*
 * Builds one project by hand with a table, a view and a stored procedure, then prints the
 * statements the collections generate from it. Each request is looked up again by name, so the
 * strings passed to the build calls must match the names set above.
 */
using System;
using NET2CsSQL.BObject;

namespace Example
{
    /// <summary>
    /// A caller's part: fills a Project and prints the statements the library builds from it.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            Project project = new Project();

            Table customers = new Table();
            customers.TableName = "Customers";
            // Id is both primary key and auto increment, and the tests expect insert and update
            // statements to leave such a column out.
            customers.Columns.Add(new Column { ColumnName = "Id", Type = "int", isPrimaryKey = true, isAutoIncrement = true });
            customers.Columns.Add(new Column { ColumnName = "Name", Type = "nvarchar(50)" });
            customers.Columns.Add(new Column { ColumnName = "Balance", Type = "money", isAllowDbNull = true });
            project.Tables.Add(customers);

            View richCustomers = new View();
            richCustomers.ViewName = "RichCustomers";
            richCustomers.Columns.Add(new Column { ColumnName = "Name", Type = "nvarchar(50)" });
            project.Views.Add(richCustomers);

            StoredProcedure procedure = new StoredProcedure();
            procedure.Name = "GetCustomers";
            procedure.Value = "CREATE PROCEDURE GetCustomers AS SELECT * FROM Customers";
            project.StoredProcedures.Add(procedure);

            // Write rather than WriteLine: per the tests, each built statement already ends with a
            // newline.
            Console.Write(project.Tables.BuildSelectRequest("Customers"));
            Console.Write(project.Tables.BuildInsertRequest("Customers"));
            Console.Write(project.Tables.BuildUpdateRequest("Customers"));
            Console.Write(project.Tables.BuildDeleteRequest("Customers"));
            Console.Write(project.Views.BuildSelectRequest("RichCustomers"));
            // The procedure text carries no trailing newline, so WriteLine ends the output.
            Console.WriteLine(project.StoredProcedures.BuildUpdateStoredProcedureRequest("GetCustomers"));
        }
    }
}
