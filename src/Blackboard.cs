/*
 * Stores named values in four separate typed dictionaries, so one key can hold a bool, a string,
 * an int and a Vector3 independently. Each type has a getter, a setter that adds or overwrites,
 * and an existence check. The getters differ in how they report a missing key. EnSureInit replaces
 * any null dictionary and must run before the other calls if a field may be null.
 */
namespace SimpleBlackboard
{
    using System.Collections.Generic;
    using UnityEngine;
    [System.Serializable]
    public class Blackboard
    {
        public Dictionary<string, bool> BoolDic = new Dictionary<string, bool>();
        public Dictionary<string, string> StringDic = new Dictionary<string, string>();
        public Dictionary<string, int> IntDic = new Dictionary<string, int>();
        public Dictionary<string, Vector3> Vector3Dic = new Dictionary<string, Vector3>();

        /// <summary>
        /// A missing key returns false with no log, so an unset flag and one set to false look the
        /// same; use HasBool to tell them apart.
        /// </summary>
        public bool GetBool(string name)
        {
            bool res;
            if (BoolDic.TryGetValue(name, out res))
            {
                return res;
            }

            return false;
        }

        /// <summary>
        /// Indexer assignment adds a new key or overwrites an existing one, so setting a duplicate
        /// key never throws.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            BoolDic[name] = value;
        }

        public bool HasBool(string name)
        {
            return BoolDic.ContainsKey(name);
        }

        /// <summary>
        /// A missing key is logged as an error and yields string.Empty, which can't be told apart
        /// from a stored empty string unless HasString is checked first.
        /// </summary>
        public string GetString(string id)
        {
            string res;
            if (StringDic.TryGetValue(id, out res))
            {
                return res;
            }

            Debug.LogError("[Blackboard]不存在key:" + id);
            return string.Empty;
        }

        public void SetString(string id, string value)
        {
            StringDic[id] = value;
        }

        public bool HasString(string id)
        {
            return StringDic.ContainsKey(id);
        }

        /// <summary>
        /// Unlike the string and Vector3 getters, a missing key here only logs a warning, and the
        /// returned 0 matches a stored 0.
        /// </summary>
        public int GetInt(string name)
        {
            int res;
            if (IntDic.TryGetValue(name, out res))
            {
                return res;
            }

            Debug.LogWarning("[Blackboard]不存在key:" + name);
            return 0;
        }

        public void SetInt(string name, int value)
        {
            IntDic[name] = value;
        }

        public bool HasInt(string name)
        {
            return IntDic.ContainsKey(name);
        }

        /// <summary>
        /// A missing key logs an error and returns Vector3.zero, that is (0, 0, 0).
        /// </summary>
        public Vector3 GetVector3(string name)
        {
            Vector3 res;
            if (Vector3Dic.TryGetValue(name, out res))
            {
                return res;
            }

            Debug.LogError("[Blackboard]不存在key:" + name);
            return Vector3.zero;
        }

        public void SetVector3(string name, Vector3 value)
        {
            Vector3Dic[name] = value;
        }

        public bool HasVector3(string name)
        {
            return Vector3Dic.ContainsKey(name);
        }

        /// <summary>
        /// Each null check is independent, so entries in dictionaries that are already non-null are
        /// kept, and calling this again changes nothing.
        /// </summary>
        public void EnSureInit()
        {
            if (BoolDic == null)
            {
                BoolDic = new Dictionary<string, bool>();
            }

            if (StringDic == null)
            {
                StringDic = new Dictionary<string, string>();
            }

            if (IntDic == null)
            {
                IntDic = new Dictionary<string, int>();
            }

            if (Vector3Dic == null)
            {
                Vector3Dic = new Dictionary<string, Vector3>();
            }
        }
    }
}
