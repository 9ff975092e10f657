/*
 * Checks a console program's printed output by loading its assembly, invoking its entry point with
 * an empty argument array, and capturing everything written to the console. Output before the
 * separator must script a customers table; output after it must script a database.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ScriptTable.Tests
{
    public class ProgramTests
    {
        // Runs the program's entry point and splits what it prints at the separator line.
        static string[] Run()
        {
            var output = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                Assembly.Load("ScriptTable").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restored in finally so that an exception from the entry point still leaves the
                // console usable afterwards.
                Console.SetOut(stdout);
            }
            // Without the separator, the split gives one piece and index 1 throws.
            return output.ToString().Split("+++++++++++");
        }

        [Fact]
        public void ScriptsTheTableBeforeTheSeparator()
        {
            string table = Run()[0];
            Assert.Contains("CREATE TABLE [dbo].[customers](", table);
            Assert.Contains("[ID] [int]", table);
            Assert.Contains("[Name] [nvarchar](35) NOT NULL", table);
        }

        [Fact]
        public void ScriptsTheDatabaseAfterTheSeparator()
        {
            Assert.Contains("CREATE DATABASE [Test]", Run()[1]);
        }
    }
}
