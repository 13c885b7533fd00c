/*
 * Exercises the scheme controller that the unit hands out, inside a Server that each test disposes
 * at its end. The tests cover setting and reading rpvars, running menu commands and the prompts
 * they raise, moving files and making folders in the server's folder, and the solver's error on
 * wrong commands.
 */
using System.IO;
using Xunit;

namespace EVROTRO.Tests
{
	/// <summary>
	/// The scheme controller's jobs, through the reference that the unit hands out.
	/// </summary>
	public class SchemeControllerTests
	{
		static ICoFluentSchemeController Controller(Server p_server)
		{
			// getSchemeControllerInstance is declared to return a MarshalByRefObject, so the
			// reference is cast to the controller interface.
			return (ICoFluentSchemeController)p_server.m_unit.getSchemeControllerInstance();
		}

		[Fact]
		public void SchemeSetsAndGetsRpVars()
		{
			using (Server server = new Server())
			{
				ICoFluentSchemeController controller = Controller(server);
				// rpsetvar keeps its value as raw text, so 2.5 comes back as the string "2.5".
				controller.execScheme("(rpsetvar 'flow-time 2.5)");
				Assert.Equal("2.5", controller.getRpVar("flow-time"));
				controller.setRpVar("solver", "pressure-based");
				Assert.Equal("pressure-based", controller.execSchemeToString("(rpgetvar 'solver)"));
				// An rpsetvar answers "" and overwrites the value set just before.
				Assert.Equal("", controller.execSchemeToString("(rpsetvar 'solver density-based)"));
				Assert.Equal("density-based", controller.getRpVar("solver"));
			}
		}

		[Fact]
		public void MenuCommandsRunAndPromptsArriveWithTheirFields()
		{
			using (Server server = new Server())
			{
				ICoFluentSchemeController controller = Controller(server);
				string szCase = Path.Combine(server.m_szFolder, "rod.cas");
				string szMissing = Path.Combine(server.m_szFolder, "missing.cas");
				// With both inputs and every temperature still 0, each Jacobi sweep leaves T at 0,
				// so both residuals are 0. This also sets the iteration count to 2, which the
				// later prompt offers as its default.
				Assert.Equal("iteration 1: residual 0\niteration 2: residual 0\n", controller.doMenuCommandToString("/solve/iterate 2"));
				controller.setRpVar("note", "first");
				// The case file does not exist yet, so no overwrite question is raised.
				controller.doMenuCommand("/file/write-case " + szCase);
				controller.setRpVar("note", "second");
				controller.doMenuCommand("/file/read-case " + szCase);
				// The rpvars are saved with the case, so reading it back replaces "second" with
				// the saved "first".
				Assert.Equal("first", controller.getRpVar("note"));

				EMenuGetQuestion menu = Assert.Throws<EMenuGetQuestion>(() => controller.doMenuCommand("/file"));
				Assert.Equal(new object[] { 1, "/file>", "Choose a command of /file", "/file/read-case /file/write-case /file/read-data /file/write-data" },
					new object[] { menu.questionType, menu.questionPrompt, menu.questionHelp, menu.questionMenu });
				EReadUnquotedString fileName = Assert.Throws<EReadUnquotedString>(() => controller.doMenuCommand("/file/read-data"));
				// The default file name is szCase because the last file command that ran,
				// read-case, named it.
				Assert.Equal(new object[] { 3, "file name [" + szCase + "]", szCase, "The file that /file/read-data works on", "/file/read-data" },
					new object[] { fileName.questionType, fileName.questionPrompt, fileName.defaultAnswer, fileName.questionHelp, fileName.questionMessage });
				EReadQGenericQuestion count = Assert.Throws<EReadQGenericQuestion>(() => controller.doMenuCommand("/solve/iterate"));
				Assert.Equal(new object[] { 2, "number of iterations [2]", "2", "How many iterations to run", "/solve/iterate" },
					new object[] { count.questionType, count.questionPromptWithDefaultAnswer, count.rawDefaultAnswer, count.questionHelp, count.questionMessage });
				// szCase now exists and the command has no trailing "yes", so the overwrite
				// question is raised instead of writing.
				EYesNoQuestion overwrite = Assert.Throws<EYesNoQuestion>(() => controller.doMenuCommand("/file/write-case " + szCase));
				Assert.Equal(new object[] { 4, szCase + " exists. Overwrite it? [no]", "no", "Answer yes to overwrite the file", "/file/write-case " + szCase },
					new object[] { overwrite.questionType, overwrite.questionPromptWithDefaultAnswer, overwrite.defaultAnswer, overwrite.questionHelp, overwrite.questionMessage });
				controller.doMenuCommand("/file/write-case " + szCase + " yes");
				EFluentGenericError error = Assert.Throws<EFluentGenericError>(() => controller.doMenuCommand("/file/read-case " + szMissing));
				// loadCase's own error names "loadCase", but the controller replaces its command
				// with the whole menu command before rethrowing.
				Assert.Equal(new object[] { 1, "/file/read-case " + szMissing, "no file " + szMissing, "" },
					new object[] { error.errorType, error.command, error.errorInfo, error.commandOutput });
			}
		}

		[Fact]
		public void FilesAreUploadedDownloadedAndFoldersMadeOnTheServersSide()
		{
			using (Server server = new Server())
			{
				ICoFluentSchemeController controller = Controller(server);
				string szFolder = Path.Combine(server.m_szFolder, "inputs");
				string szFile = Path.Combine(szFolder, "profile.txt");
				byte[] aContent = { 1, 2, 3, 250 };
				// createFolder reports whether the folder exists afterwards.
				Assert.True(controller.createFolder(szFolder));
				controller.uploadFileFromBuffer(szFile, aContent);
				// The bytes, 250 included, come back exactly as uploaded.
				Assert.Equal(aContent, controller.downloadFileToBuffer(szFile));
				// A file stands where the folder should go.
				Assert.False(controller.createFolder(szFile));
			}
		}

		[Fact]
		public void WrongCommandsRaiseTheSolversError()
		{
			using (Server server = new Server())
			{
				ICoFluentSchemeController controller = Controller(server);
				string szMissing = Path.Combine(server.m_szFolder, "missing");
				// Each pair gives the command text the error should name and the call that should
				// raise it. "(display 1)" matches neither rpvar form, "many" is not a number, and
				// "/report" is not a known path.
				UnitTests.AssertSolversErrors(
					("getRpVar", () => controller.getRpVar("nothing")),
					("(rpgetvar 'nothing)", () => controller.execSchemeToString("(rpgetvar 'nothing)")),
					("(display 1)", () => controller.execScheme("(display 1)")),
					("/solve/iterate many", () => controller.doMenuCommand("/solve/iterate many")),
					("/report", () => controller.doMenuCommand("/report")),
					("downloadFileToBuffer", () => controller.downloadFileToBuffer(szMissing)));
			}
		}
	}
}
