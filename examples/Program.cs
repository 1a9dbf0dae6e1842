/*
 * Writes the key player into each of the blackboard's four typed stores and reads all four back.
 * It then reads an absent key, enemy, from each store. Finally it sets the int store to null and
 * calls EnSureInit before an int is written and read again.
 */
namespace SimpleBlackboard.Example
{
    using System;
    using UnityEngine;

    public static class Program
    {
        public static void Main()
        {
            Blackboard board = new Blackboard();
            board.SetBool("player", true);
            board.SetString("player", "Ann");
            board.SetInt("player", 100);
            board.SetVector3("player", new Vector3(1f, 2f, 3f));
            Console.WriteLine("bool: " + board.GetBool("player"));
            Console.WriteLine("string: " + board.GetString("player"));
            Console.WriteLine("int: " + board.GetInt("player"));
            Console.WriteLine("Vector3: " + board.GetVector3("player"));

            // The tests expect these missing-key reads to return false, an empty string, zero and
            // a zero vector, with logging on standard error for every type except bool.
            Console.WriteLine("missing bool: " + board.GetBool("enemy"));
            Console.WriteLine("missing string: \"" + board.GetString("enemy") + "\"");
            Console.WriteLine("missing int: " + board.GetInt("enemy"));
            Console.WriteLine("missing Vector3: " + board.GetVector3("enemy"));

            board.IntDic = null;
            board.EnSureInit();
            board.SetInt("score", 5);
            Console.WriteLine("int after EnSureInit: " + board.GetInt("score"));
        }
    }
}
