// Does NinjaTrader's part: sets IxveTec up, adds the bars of a CSV file (time,high,low,close a line) and prints what is on the chart.
#region Using declarations
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
#endregion

namespace Example
{
	public class Program
	{
		public static int Main(string[] args)
		{
			IxveTec indicator = new IxveTec();
			// Set-up runs the licence check, which throws InvalidOperationException when refused;
			// then only its message is printed and the exit code is 1.
			try
			{
				indicator.SetState(State.SetDefaults);
			}
			catch (InvalidOperationException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			indicator.SetState(State.Configure);
			indicator.TickSize = double.Parse(args[1], CultureInfo.InvariantCulture);
			foreach (string line in File.ReadLines(args[0]))
			{
				// There is no header line: any line that is not time,high,low,close makes a Parse
				// call throw.
				string[] fields = line.Split(',');
				indicator.AddBar(DateTime.Parse(fields[0], CultureInfo.InvariantCulture), double.Parse(fields[1], CultureInfo.InvariantCulture), double.Parse(fields[2], CultureInfo.InvariantCulture), double.Parse(fields[3], CultureInfo.InvariantCulture));
			}
			foreach (DrawingTool tool in indicator.DrawObjects.Values)
				Console.WriteLine(string.Join(" ", tool.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(tool))));
			return 0;
		}
	}
}
