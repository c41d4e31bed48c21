// The table's start: builds the table, then turns each typed line into a click and prints what
// is shown once the game has settled. EXIT or the end of input ends it.
Table table = new Table();
table.Settle();
System.Console.Write(table.Screen() + table.Sounds());
string line;
while (table.running && (line = System.Console.ReadLine()) != null)
{
	string answer = table.Type(line);
	if (answer != null)
	{
		System.Console.WriteLine(answer);
		continue;
	}
	table.Settle();
	System.Console.Write(table.Screen() + table.Sounds());
}
