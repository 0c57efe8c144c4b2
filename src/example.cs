/*
 * Runs the first argument as SQL, printing each row's first column.
 */
#:project three

SQLHelper.SqlOpe db = new();
db.RunSQL(args[0], out var users);
while (users != null && users.Read())
	Console.WriteLine(users[0]);
db.Close();
