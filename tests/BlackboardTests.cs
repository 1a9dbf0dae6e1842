/*
 * xUnit tests that set values on a Blackboard and check them with its Get and Has methods. They
 * also check what each type returns and logs for a missing key. ErrorOutput captures standard
 * error so the tests can match the level prefix and the message text. Further tests check that one
 * key holds a separate value in each of the four types, that EnSureInit replaces null stores, and
 * that a null key throws.
 */
namespace SimpleBlackboard.Tests
{
    using System;
    using System.IO;
    using UnityEngine;
    using Xunit;

    public class BlackboardTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each Fact, so each test gets its own board and
        /// never sees keys set by another test.
        /// </summary>
        private readonly Blackboard board = new Blackboard();

        /// <summary>
        /// Runs the action with Console.Error redirected to a StringWriter and returns the captured
        /// text. The Debug class shown here writes LogError and LogWarning to Console.Error with
        /// the Error and Warning prefixes that the tests match.
        /// </summary>
        private static string ErrorOutput(Action action)
        {
            TextWriter original = Console.Error;
            StringWriter writer = new StringWriter();
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                // Restoring the stream in finally matters because an assertion that fails inside
                // the action would otherwise leave later error output going to this writer.
                Console.SetError(original);
            }

            return writer.ToString();
        }

        [Fact]
        public void BoolIsSetOverwrittenAndMissingGivesFalseSilently()
        {
            board.SetBool("open", false);
            board.SetBool("open", true);
            Assert.True(board.GetBool("open"));
            Assert.True(board.HasBool("open"));
            Assert.False(board.HasBool("shut"));
            // Comparing against an empty string means a missing bool read must log nothing at all.
            Assert.Equal("", ErrorOutput(() => Assert.False(board.GetBool("shut"))));
        }

        [Fact]
        public void StringIsSetAndMissingGivesEmptyWithError()
        {
            board.SetString("name", "Ann");
            Assert.Equal("Ann", board.GetString("name"));
            Assert.True(board.HasString("name"));
            Assert.False(board.HasString("title"));
            string log = ErrorOutput(() => Assert.Equal("", board.GetString("title")));
            Assert.Contains("Error", log);
            Assert.Contains("[Blackboard]不存在key:title", log);
        }

        [Fact]
        public void IntIsSetAndMissingGivesZeroWithWarning()
        {
            board.SetInt("hp", 7);
            Assert.Equal(7, board.GetInt("hp"));
            Assert.True(board.HasInt("hp"));
            Assert.False(board.HasInt("mp"));
            // Here the prefix must be Warning, while the string and Vector3 cases expect Error.
            string log = ErrorOutput(() => Assert.Equal(0, board.GetInt("mp")));
            Assert.Contains("Warning", log);
            Assert.Contains("[Blackboard]不存在key:mp", log);
        }

        [Fact]
        public void Vector3IsSetAndMissingGivesZeroWithError()
        {
            board.SetVector3("spawn", new Vector3(1f, 2f, 3f));
            Assert.Equal(new Vector3(1f, 2f, 3f), board.GetVector3("spawn"));
            Assert.True(board.HasVector3("spawn"));
            Assert.False(board.HasVector3("goal"));
            string log = ErrorOutput(() => Assert.Equal(Vector3.zero, board.GetVector3("goal")));
            Assert.Contains("Error", log);
            Assert.Contains("[Blackboard]不存在key:goal", log);
        }

        [Fact]
        public void OneNameHoldsFourIndependentValues()
        {
            // The same key goes into all four stores, so a Set of one type must not replace a
            // value of another type.
            board.SetBool("a", true);
            board.SetString("a", "text");
            board.SetInt("a", 5);
            board.SetVector3("a", new Vector3(4f, 5f, 6f));
            Assert.True(board.GetBool("a"));
            Assert.Equal("text", board.GetString("a"));
            Assert.Equal(5, board.GetInt("a"));
            Assert.Equal(new Vector3(4f, 5f, 6f), board.GetVector3("a"));
        }

        [Fact]
        public void EnSureInitReplacesNullStoresAndKeepsOthers()
        {
            // The value hp is stored before the other stores are set to null, which checks that
            // EnSureInit keeps the contents of a store that is not null.
            board.SetInt("hp", 7);
            board.BoolDic = null;
            board.StringDic = null;
            board.Vector3Dic = null;
            board.EnSureInit();
            Assert.Equal(7, board.GetInt("hp"));
            board.SetBool("open", true);
            board.SetString("name", "Ann");
            board.SetVector3("spawn", Vector3.zero);
            Assert.True(board.HasBool("open") && board.HasString("name") && board.HasVector3("spawn"));
        }

        [Fact]
        public void NullKeyThrows()
        {
            // Only SetBool is checked with a null key.
            Assert.Throws<ArgumentNullException>(() => board.SetBool(null, true));
        }
    }
}
