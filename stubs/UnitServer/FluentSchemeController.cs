// Stand-in for the solver's scheme controller, which is not rebuilt here: it understands the two
// rpvar forms of scheme and the menu commands that load, save and iterate its unit, and raises the
// solver's prompts as the exceptions of src/Main.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace EVROTRO.UnitServer
{
	/// <summary>
	/// The scheme controller of one unit, sharing its state, logger and verbosity.
	/// </summary>
	public class FluentSchemeController : MarshalByRefObject, ICoFluentSchemeController
	{
		static readonly Regex s_rpSetVar = new Regex(@"^\(rpsetvar '(\S+) (.*)\)$");
		static readonly Regex s_rpGetVar = new Regex(@"^\(rpgetvar '(\S+)\)$");

		readonly FluentUnit m_unit;

		/// <summary>
		/// The commands of the menu /file, each with what it does to the unit with a file name.
		/// </summary>
		readonly Dictionary<string, Action<string>> m_fileCommands;

		/// <summary>
		/// The file that the last file command named, offered when a file name is asked for.
		/// </summary>
		string m_szLastFileName = "";

		public FluentSchemeController(FluentUnit p_unit)
		{
			m_unit = p_unit;
			m_fileCommands = new Dictionary<string, Action<string>>
			{
				{ "/file/read-case", p_unit.loadCase },
				{ "/file/write-case", p_unit.saveCase },
				{ "/file/read-data", p_unit.loadData },
				{ "/file/write-data", p_unit.saveData },
			};
		}

		/// <summary>
		/// The controller lives as long as its unit, not for a lease.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		string RpVar(string p_szCommand, string p_szRpVar)
		{
			if (!m_unit.m_rpVars.TryGetValue(p_szRpVar, out string szValue))
				throw FluentUnit.Error(p_szCommand, "unknown rpvar " + p_szRpVar);
			return szValue;
		}

		public void execScheme(string p_szSchemeCommand)
		{
			execSchemeToString(p_szSchemeCommand);
		}

		/// <summary>
		/// (rpsetvar 'NAME VALUE) answers "", (rpgetvar 'NAME) the value.
		/// </summary>
		public string execSchemeToString(string p_szSchemeCommand)
		{
			Match match = s_rpSetVar.Match(p_szSchemeCommand);
			if (match.Success)
			{
				setRpVar(match.Groups[1].Value, match.Groups[2].Value);
				return "";
			}
			match = s_rpGetVar.Match(p_szSchemeCommand);
			if (match.Success)
				return RpVar(p_szSchemeCommand, match.Groups[1].Value);
			throw FluentUnit.Error(p_szSchemeCommand, "unknown scheme command");
		}

		public void doMenuCommand(string p_szMenuCommand)
		{
			doMenuCommandToString(p_szMenuCommand);
		}

		/// <summary>
		/// A menu command is its path, then its answers: a file name (and "yes" to overwrite) for
		/// the file commands, a count for /solve/iterate. A missing answer raises the prompt.
		/// </summary>
		public string doMenuCommandToString(string p_szMenuCommand)
		{
			string[] aszWords = p_szMenuCommand.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string szPath = aszWords.Length > 0 ? aszWords[0] : "";
			if (szPath == "/file" || szPath == "/solve")
				throw new EMenuGetQuestion
				{
					questionType = 1,
					questionPrompt = szPath + ">",
					questionHelp = "Choose a command of " + szPath,
					questionMenu = szPath == "/file" ? string.Join(" ", m_fileCommands.Keys) : "/solve/iterate",
				};
			if (szPath == "/solve/iterate")
			{
				string szNrIterations = m_unit.getNrIterations().ToString();
				if (aszWords.Length < 2)
					throw new EReadQGenericQuestion
					{
						questionType = 2,
						questionPromptWithDefaultAnswer = "number of iterations [" + szNrIterations + "]",
						rawDefaultAnswer = szNrIterations,
						questionHelp = "How many iterations to run",
						questionMessage = p_szMenuCommand,
					};
				if (!int.TryParse(aszWords[1], out int iNrIterations))
					throw FluentUnit.Error(p_szMenuCommand, "not a number of iterations: " + aszWords[1]);
				m_unit.setNrIterations(iNrIterations);
				m_unit.calculate();
				return m_unit.IterationLines();
			}
			if (!m_fileCommands.TryGetValue(szPath, out Action<string> fileCommand))
				throw FluentUnit.Error(p_szMenuCommand, "unknown menu command");
			if (aszWords.Length < 2)
				throw new EReadUnquotedString
				{
					questionType = 3,
					questionPrompt = "file name [" + m_szLastFileName + "]",
					defaultAnswer = m_szLastFileName,
					questionHelp = "The file that " + szPath + " works on",
					questionMessage = p_szMenuCommand,
				};
			string szFileName = aszWords[1];
			if (szPath.StartsWith("/file/write") && File.Exists(szFileName) && (aszWords.Length < 3 || aszWords[aszWords.Length - 1] != "yes"))
				throw new EYesNoQuestion
				{
					questionType = 4,
					questionPromptWithDefaultAnswer = szFileName + " exists. Overwrite it? [no]",
					defaultAnswer = "no",
					questionHelp = "Answer yes to overwrite the file",
					questionMessage = p_szMenuCommand,
				};
			m_szLastFileName = szFileName;
			try
			{
				fileCommand(szFileName);
			}
			catch (EFluentGenericError error)
			{
				error.command = p_szMenuCommand;
				throw;
			}
			return "";
		}

		public void setRpVar(string p_szRpVar, string p_szRpVarValue)
		{
			m_unit.m_rpVars[p_szRpVar] = p_szRpVarValue;
		}

		public string getRpVar(string p_szRpVar)
		{
			return RpVar("getRpVar", p_szRpVar);
		}

		public void uploadFileFromBuffer(string p_szFileName, byte[] p_pFileContent)
		{
			File.WriteAllBytes(p_szFileName, p_pFileContent);
		}

		public byte[] downloadFileToBuffer(string p_szFileName)
		{
			FluentUnit.CheckFile("downloadFileToBuffer", p_szFileName);
			return File.ReadAllBytes(p_szFileName);
		}

		public void setMaximumVerbosity(int p_lMaximumVerbosity)
		{
			m_unit.setMaximumVerbosity(p_lMaximumVerbosity);
		}

		public void setLoggingObject(ICoLogger p_iCoLogger)
		{
			m_unit.setLoggingObject(p_iCoLogger);
		}

		/// <summary>
		/// True when the folder is there afterwards, false when it can't be made.
		/// </summary>
		public bool createFolder(string p_stringLocalFolder)
		{
			try
			{
				Directory.CreateDirectory(p_stringLocalFolder);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			return Directory.Exists(p_stringLocalFolder);
		}
	}
}
