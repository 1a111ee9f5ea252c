/*
 * Checks the framework's notification delivery and model registry, then the shared formatting,
 * bit-field, Unix-time and CSV helpers. Each test builds its own Facade or input, so nothing
 * carries over between tests. The facade tests register Listener objects that record each
 * delivered note as type:body. The tool tests compare helper output with fixed expected values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using Xunit;

namespace Game.Tests
{
	/// <summary>The rules the framework and the shared tools hold, on which every job rests.</summary>
	public class FrameworkTests
	{
		/// <summary>
		/// Answers NotificationList with the types given to its constructor and records every
		/// delivered note as its type, a colon and its body, so a note sent without a body is
		/// expected to be recorded as "y:".
		/// </summary>
		class Listener : INoticeResponder
		{
			public readonly List<string> heard = new List<string>();
			readonly IList<string> list;
			public Listener(params string[] types) { list = types; }
			public IList<string> NotificationList() { return list; }
			public void NotifyHandler(INotification note) { heard.Add(note.Type + ":" + note.Body); }
		}

		[Fact]
		public void FacadeDeliversToRegisteredRespondersUntilRemoved()
		{
			var facade = new Facade();
			var a = new Listener("x", "y");
			var b = new Listener("x");
			facade.RegisterResponder(a);
			facade.RegisterResponder(b);
			facade.SendNotification("x", 1);
			facade.SendNotification("y");
			// No listener asked for z, so it reaches neither; once b is removed, only a hears x:2.
			facade.SendNotification("z");
			facade.RemoveResponder(b);
			facade.SendNotification("x", 2);
			Assert.Equal(new[] { "x:1", "y:", "x:2" }, a.heard);
			Assert.Equal(new[] { "x:1" }, b.heard);
		}

		[Fact]
		public void FacadeRefusesDoubleRegistrationAndUnknownModels()
		{
			var facade = new Facade();
			var a = new Listener("x");
			facade.RegisterResponder(a);
			// Registering the same responder twice, registering a second model under a used name
			// and retrieving an unregistered name must each throw; any exception type is accepted.
			Assert.ThrowsAny<Exception>(() => facade.RegisterResponder(a));
			var model = new Model();
			facade.RegisterModel("m", model);
			Assert.Same(model, facade.RetrieveModel("m"));
			Assert.ThrowsAny<Exception>(() => facade.RegisterModel("m", model));
			Assert.ThrowsAny<Exception>(() => facade.RetrieveModel("none"));
		}

		[Fact]
		public void MyToolsFormatsTimesNumbersWeightsAndLengths()
		{
			// 3725 seconds is 1 h 2 min 5 s; below an hour, 65 s is shown without the hour field,
			// as 01:05.
			Assert.Equal("01:02:05", MyTools.TimeFormat(3725));
			Assert.Equal("01:05", MyTools.TimeFormat(65));
			Assert.Equal("999999", MyTools.NumFormat(999999));
			// 1234567 is shown as 123 with the 万 unit, so the remaining digits are dropped; 999999
			// stays as plain digits.
			Assert.Equal("123万", MyTools.NumFormat(1234567));
			Assert.Equal("3亿", MyTools.NumFormat(300000000));
			Assert.Equal("9999克", MyTools.WeightFormat(9999));
			Assert.Equal("25千克", MyTools.WeightFormat(25000));
			Assert.Equal("10吨", MyTools.WeightFormat(10000000));
			// a counts 1 and the CJK character counts 2, giving 3.
			Assert.Equal(3, MyTools.getStringLength("a中"));
		}

		[Fact]
		public void MyToolsBitFieldsAndUnixSeconds()
		{
			// Setting bits 0 and 3 of zero gives 1 + 8 = 9.
			int v = MyTools.BitFieldSet(MyTools.BitFieldSet(0, 0), 3);
			Assert.Equal(9, v);
			Assert.Equal(1, MyTools.BitFieldValue(v, 3));
			Assert.Equal(0, MyTools.BitFieldValue(v, 2));
			// The result is converted to UTC before comparing, so the time zone of the machine
			// running the test does not change the outcome.
			Assert.Equal(new DateTime(2001, 9, 9, 1, 46, 40, DateTimeKind.Utc), MyTools.ConvertIntToDatetime(1000000000).ToUniversalTime());
		}

		[Fact]
		public void CsvReaderReadsHeaderShortRowsAndQuotedCells()
		{
			// The quoted cell holds a comma and doubled quotes, which must come back as x, "y";
			// the second row has no desc cell at all.
			var csv = new CSVReader(Encoding.UTF8.GetBytes("id,name,desc\n1,a,\"x, \"\"y\"\"\"\n2,b\n"));
			Assert.Equal(2, csv.GetNum());
			Assert.Equal("x, \"y\"", csv.GetTableValue(1, "desc"));
			Assert.Equal("", csv.GetTableValue(2, "desc"));
			Assert.Equal("b", csv.GetTableValue(2, "name"));
			// Row numbers start at 1 after the header; a missing cell gives an empty string, while
			// an unknown column gives null.
			Assert.Null(csv.GetTableValue(1, "none"));
		}
	}
}
