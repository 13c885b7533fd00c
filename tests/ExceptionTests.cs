/*
 * Checks that each of the five question and error exceptions keeps every field after being written
 * and read back with BinaryFormatter. That is the binary form the TcpChannel's formatter sink uses
 * when a prompt or error crosses from the unit server to a caller.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using EVROTRO;
using Xunit;

namespace EVROTRO.Tests
{
	/// <summary>
	/// Needs no server: each exception is built in memory and round-tripped through a stream.
	/// </summary>
	public class ExceptionTests
	{
		/// <summary>
		/// Writes p_exception as the channel does and reads it back.
		/// </summary>
		static T RoundTrip<T>(T p_exception)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, p_exception);
				// The stream was left at its end by Serialize, so it is rewound before Deserialize
				// reads it.
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}

		[Fact]
		public void EachExceptionKeepsEveryFieldThroughSerialization()
		{
			EYesNoQuestion yesNo = RoundTrip(new EYesNoQuestion { questionType = 1, questionPromptWithDefaultAnswer = "overwrite? [no]", defaultAnswer = "no", questionHelp = "yes or no", questionMessage = "exists" });
			// Assert.Equal compares the two object arrays element by element, so one assertion
			// covers every field and a lost field shows up as a null or 0 at its place.
			Assert.Equal(new object[] { 1, "overwrite? [no]", "no", "yes or no", "exists" },
				new object[] { yesNo.questionType, yesNo.questionPromptWithDefaultAnswer, yesNo.defaultAnswer, yesNo.questionHelp, yesNo.questionMessage });

			EReadUnquotedString unquoted = RoundTrip(new EReadUnquotedString { questionType = 2, questionPrompt = "file name", defaultAnswer = "a.cas", questionHelp = "a path", questionMessage = "read" });
			Assert.Equal(new object[] { 2, "file name", "a.cas", "a path", "read" },
				new object[] { unquoted.questionType, unquoted.questionPrompt, unquoted.defaultAnswer, unquoted.questionHelp, unquoted.questionMessage });

			EReadQGenericQuestion generic = RoundTrip(new EReadQGenericQuestion { questionType = 3, questionPromptWithDefaultAnswer = "iterations [0]", rawDefaultAnswer = "0", questionHelp = "a count", questionMessage = "iterate" });
			Assert.Equal(new object[] { 3, "iterations [0]", "0", "a count", "iterate" },
				new object[] { generic.questionType, generic.questionPromptWithDefaultAnswer, generic.rawDefaultAnswer, generic.questionHelp, generic.questionMessage });

			// EMenuGetQuestion carries no default answer, so only four fields are compared here.
			EMenuGetQuestion menu = RoundTrip(new EMenuGetQuestion { questionType = 4, questionPrompt = "/file>", questionHelp = "a command", questionMenu = "read-case" });
			Assert.Equal(new object[] { 4, "/file>", "a command", "read-case" },
				new object[] { menu.questionType, menu.questionPrompt, menu.questionHelp, menu.questionMenu });

			EFluentGenericError error = RoundTrip(new EFluentGenericError { errorType = 5, command = "/bad", errorInfo = "unknown", commandOutput = "out" });
			Assert.Equal(new object[] { 5, "/bad", "unknown", "out" },
				new object[] { error.errorType, error.command, error.errorInfo, error.commandOutput });
		}
	}
}
