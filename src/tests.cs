/*
 * Checks that the admin row's password reads as "admin" and that misspelled SQL gives a null
 * reader.
 */
#:project three

SQLHelper.SqlOpe db = new();
db.RunSQL("select password from [Sheet1$] where username='admin'", out var admin);
if (!admin.Read() || admin.GetString(0) != "admin")
	throw new Exception("the admin row is not read");
db.RunSQL("selec * from [Sheet1$]", out var bad);
if (bad != null)
	throw new Exception("bad SQL gives a reader");
db.Close();
Console.WriteLine("2 passed, 0 failed");
