/*
 * xUnit tests that fill Projects by hand and compare the generated SQL text exactly, clause by
 * clause. Fixtures come from two helpers: a shop-like project with two tables, a view and a
 * procedure, and a minimal project whose table T and view V share the same columns. Tests check
 * name lookups, the statement shapes for tables, views and procedures, and the value placeholder
 * each column type gets. The last tests fix the edge rules: the later of two same-named items
 * wins, and unknown names give -1, an empty string, or an exception for procedures.
 */
using System;
using NET2CsSQL.BObject;
using Xunit;

namespace NET2CsSQL.BObject.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// Expected strings end each clause with the platform newline, so they hold on any
        /// line-ending convention.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        /// <summary>
        /// Leaves every other Column property at its default.
        /// </summary>
        private static Column NewColumn(string name, string type, bool primaryKey = false, bool autoIncrement = false)
        {
            return new Column { ColumnName = name, Type = type, isPrimaryKey = primaryKey, isAutoIncrement = autoIncrement };
        }

        // Fills a Project as a caller does: Customers(Id int PK identity, Name nvarchar, Balance money),
        // Orders, a view and a stored procedure.
        private static Project NewProject()
        {
            Project project = new Project();
            Table customers = new Table();
            customers.TableName = "Customers";
            // Customers' Id is primary key and auto increment, so J3 expects it missing from
            // insert and update.
            customers.Columns.Add(NewColumn("Id", "int", true, true));
            customers.Columns.Add(NewColumn("Name", "nvarchar(50)"));
            customers.Columns.Add(NewColumn("Balance", "money"));
            project.Tables.Add(customers);
            Table orders = new Table();
            orders.TableName = "Orders";
            orders.Columns.Add(NewColumn("OrderId", "int", true, true));
            orders.Columns.Add(NewColumn("CustomerId", "int"));
            project.Tables.Add(orders);
            View view = new View();
            view.ViewName = "RichCustomers";
            // The view's Id has the same flags, so J5 expects only Name in its insert and update.
            view.Columns.Add(NewColumn("Id", "int", true, true));
            view.Columns.Add(NewColumn("Name", "varchar(20)"));
            project.Views.Add(view);
            StoredProcedure procedure = new StoredProcedure();
            procedure.Name = "GetCustomers";
            // Lowercase text: J6 expects the alter form to replace just this leading phrase.
            procedure.Value = "create procedure GetCustomers as select * from Customers";
            project.StoredProcedures.Add(procedure);
            return project;
        }

        // A Project with a table T and a view V that share the given columns.
        private static Project NewProjectWith(params Column[] columns)
        {
            // The same Column instances go into both T and V, so every test built on this checks
            // both collections against identical input.
            Project project = new Project();
            project.Tables.Add(new Table { TableName = "T" });
            project.Tables[0].Columns.AddRange(columns);
            project.Views.Add(new View { ViewName = "V" });
            project.Views[0].Columns.AddRange(columns);
            return project;
        }

        /// <summary>
        /// Orders was added second, so both lookups return 1; FindTable on views returns the stored
        /// instance itself, not a copy.
        /// </summary>
        [Fact]
        public void J1_DescribesProjectAndFindsByName()
        {
            Project project = NewProject();
            project.Properties.ConnectionString = "Data Source=.;Initial Catalog=Shop";
            // DatabaseOrFileName is a Properties object whose own DatabaseOrFileName field holds
            // the name.
            project.DatabaseOrFileName = new Properties { DatabaseOrFileName = "Shop" };
            Row row = new Row();
            row.Cells.Add(new Cell { Value = 7 });
            project.Tables[1].Rows.Add(row);
            project.Tables[1].Relations.Add(new Relation { ParentTableName = "Customers", ChildTableName = "Orders" });

            Assert.Equal(1, project.FindTableIndex("Orders"));
            Assert.Equal(1, project.Tables.FindTableIndex("Orders"));
            Table orders = project.Tables.FindTable("Orders");
            Assert.Equal(7, orders.Rows[0].Cells[0].Value);
            Assert.Equal("Customers", orders.Relations[0].ParentTableName);
            Assert.Equal(0, project.Views.FindTableIndex("RichCustomers"));
            Assert.Same(project.Views[0], project.Views.FindTable("RichCustomers"));
            Assert.Equal("Shop", project.DatabaseOrFileName.DatabaseOrFileName);
        }

        /// <summary>
        /// The same columns in three quoting forms: square brackets, parentheses, and brackets with
        /// $ appended to the table name.
        /// </summary>
        [Fact]
        public void J2_BuildsTableSelectInThreeForms()
        {
            TableCollection tables = NewProject().Tables;
            Assert.Equal("SELECT [Id],[Name],[Balance]" + NL + "FROM [Customers];" + NL, tables.BuildSelectRequest("Customers"));
            Assert.Equal("SELECT (Id),(Name),(Balance)" + NL + "FROM (Customers);" + NL, tables.BuildSelectRequestForMySQL("Customers"));
            Assert.Equal("SELECT [Id],[Name],[Balance]" + NL + "FROM [Customers$];" + NL, tables.BuildSelectRequestForExcel("Customers"));
        }

        /// <summary>
        /// Id is dropped; nvarchar(50) gets '' and money gets 0. No WHERE clause is generated for
        /// the update.
        /// </summary>
        [Fact]
        public void J3_BuildsTableInsertAndUpdateTemplates()
        {
            TableCollection tables = NewProject().Tables;
            Assert.Equal("INSERT INTO [Customers]([Name],[Balance])" + NL + "VALUES('',0);" + NL, tables.BuildInsertRequest("Customers"));
            Assert.Equal("UPDATE [Customers]" + NL + "SET [Name] = '',[Balance] = 0;" + NL, tables.BuildUpdateRequest("Customers"));
        }

        /// <summary>
        /// Matched exactly, including no space between TABLE and the bracket.
        /// </summary>
        [Fact]
        public void J4_BuildsTableDeleteAndDrop()
        {
            TableCollection tables = NewProject().Tables;
            Assert.Equal("DELETE FROM [Orders];" + NL, tables.BuildDeleteRequest("Orders"));
            Assert.Equal("DROP TABLE[Orders];" + NL, tables.BuildDropTableRequest("Orders"));
        }

        /// <summary>
        /// The view collection produces the same statement shapes as tables, DROP TABLE included.
        /// </summary>
        [Fact]
        public void J5_BuildsViewStatements()
        {
            ViewTableCollection views = NewProject().Views;
            Assert.Equal("SELECT [Id],[Name]" + NL + "FROM [RichCustomers];" + NL, views.BuildSelectRequest("RichCustomers"));
            Assert.Equal("INSERT INTO [RichCustomers]([Name])" + NL + "VALUES('');" + NL, views.BuildInsertRequest("RichCustomers"));
            Assert.Equal("UPDATE [RichCustomers]" + NL + "SET [Name] = '';" + NL, views.BuildUpdateRequest("RichCustomers"));
            Assert.Equal("DELETE FROM [RichCustomers];" + NL, views.BuildDeleteRequest("RichCustomers"));
            Assert.Equal("DROP TABLE[RichCustomers];" + NL, views.BuildDropTableRequest("RichCustomers"));
        }

        /// <summary>
        /// Look returns the stored text as is; the update form swaps the leading create phrase for
        /// ALTER PROCEDURE and keeps the rest in its original case.
        /// </summary>
        [Fact]
        public void J6_BuildsStoredProcedureTextAndAlterForm()
        {
            StoredProcedureCollection procedures = NewProject().StoredProcedures;
            Assert.Equal("create procedure GetCustomers as select * from Customers", procedures.BuildLookStoredProcedureRequest("GetCustomers"));
            Assert.Equal("ALTER PROCEDURE GetCustomers as select * from Customers", procedures.BuildUpdateStoredProcedureRequest("GetCustomers"));
        }

        /// <summary>
        /// Traced cases: int gives 1, char(10), bit and an empty type give '', money gives 0, float
        /// gives NULL. Both collections must agree.
        /// </summary>
        [Theory]
        [InlineData("int", "1")]
        [InlineData("char(10)", "''")]
        [InlineData("money", "0")]
        [InlineData("bit", "''")]
        [InlineData("", "''")]
        [InlineData("float", "NULL")]
        public void PlaceholderFollowsColumnType(string type, string placeholder)
        {
            Project project = NewProjectWith(NewColumn("C", type));

            // EndsWith skips the INSERT line, whose column list is fixed at [C].
            Assert.EndsWith("VALUES(" + placeholder + ");" + NL, project.Tables.BuildInsertRequest("T"));
            Assert.EndsWith("VALUES(" + placeholder + ");" + NL, project.Views.BuildInsertRequest("V"));
        }

        /// <summary>
        /// The placeholder is a fresh GUID each call, so only its shape is checked.
        /// </summary>
        [Fact]
        public void UniqueidentifierPlaceholderIsAQuotedNewGuid()
        {
            Project project = NewProjectWith(NewColumn("C", "uniqueidentifier"));

            foreach (string insert in new[] { project.Tables.BuildInsertRequest("T"), project.Views.BuildInsertRequest("V") })
            {
                // 7 is the length of "VALUES("; then a quote, 36 GUID characters at offsets 1 to
                // 36, and "');" plus the newline from offset 37.
                string values = insert.Substring(insert.IndexOf("VALUES(") + 7);
                Assert.StartsWith("'", values);
                Assert.True(Guid.TryParse(values.Substring(1, 36), out _));
                Assert.Equal("');" + NL, values.Substring(37));
            }
        }

        /// <summary>
        /// Only a column that is both primary key and auto increment is dropped: Key (key only) and
        /// Counter (auto only) stay, each an int with placeholder 1.
        /// </summary>
        [Fact]
        public void InsertAndUpdateLeaveOutOnlyAutoIncrementPrimaryKey()
        {
            Project project = NewProjectWith(NewColumn("Both", "int", true, true), NewColumn("Key", "int", true, false),
                                             NewColumn("Counter", "int", false, true));

            Assert.Equal("INSERT INTO [T]([Key],[Counter])" + NL + "VALUES(1,1);" + NL, project.Tables.BuildInsertRequest("T"));
            Assert.Equal("UPDATE [T]" + NL + "SET [Key] = 1,[Counter] = 1;" + NL, project.Tables.BuildUpdateRequest("T"));
            Assert.Equal("INSERT INTO [V]([Key],[Counter])" + NL + "VALUES(1,1);" + NL, project.Views.BuildInsertRequest("V"));
            Assert.Equal("UPDATE [V]" + NL + "SET [Key] = 1,[Counter] = 1;" + NL, project.Views.BuildUpdateRequest("V"));
        }

        /// <summary>
        /// Duplicates are allowed; lookups resolve to the later item: table index 2, view index 1,
        /// procedure index 1.
        /// </summary>
        [Fact]
        public void OfTwoItemsWithOneNameTheLastWins()
        {
            Project project = NewProject();
            Table second = new Table { TableName = "Customers" };
            second.Columns.Add(NewColumn("Code", "char(3)"));
            project.Tables.Add(second);
            View secondView = new View { ViewName = "RichCustomers" };
            secondView.Columns.Add(NewColumn("Code", "char(3)"));
            project.Views.Add(secondView);
            project.StoredProcedures.Add(new StoredProcedure { Name = "GetCustomers", Value = "second" });

            // Customers now sits at 0 and 2, and the lookup returns 2.
            Assert.Equal(2, project.FindTableIndex("Customers"));
            Assert.Same(second, project.Tables.FindTable("Customers"));
            Assert.Equal("SELECT [Code]" + NL + "FROM [Customers];" + NL, project.Tables.BuildSelectRequest("Customers"));
            Assert.Equal(1, project.Views.FindTableIndex("RichCustomers"));
            Assert.Same(secondView, project.Views.FindTable("RichCustomers"));
            Assert.Equal(1, project.StoredProcedures.FindStoredProcedureIndex("GetCustomers"));
            Assert.Equal("second", project.StoredProcedures.BuildLookStoredProcedureRequest("GetCustomers"));
        }

        /// <summary>
        /// Unknown names give -1, and table and view builders give "". The procedure update throws
        /// instead of returning empty.
        /// </summary>
        [Fact]
        public void UnknownNameFindsNothingAndBuildsNothing()
        {
            Project project = NewProject();

            Assert.Equal(-1, project.FindTableIndex("Nope"));
            Assert.Equal("", project.Tables.BuildInsertRequest("Nope"));
            Assert.Equal(-1, project.Views.FindTableIndex("Nope"));
            Assert.Equal("", project.Views.BuildSelectRequest("Nope"));
            // A fresh, empty TableCollection also builds nothing.
            Assert.Equal("", new TableCollection().BuildUpdateRequest("Customers"));
            Assert.Equal(-1, project.StoredProcedures.FindStoredProcedureIndex("Nope"));
            Assert.Throws<ArgumentOutOfRangeException>(() => project.StoredProcedures.BuildUpdateStoredProcedureRequest("Nope"));
        }
    }
}
