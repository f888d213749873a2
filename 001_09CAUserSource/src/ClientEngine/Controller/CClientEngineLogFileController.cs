/*
 * Writes API request traces to the engine log through LoggerIF.CEngineLog.writeInfo, one line per
 * value. Each line is prefixed with "[APIRequest][" plus the API name, so the lines of one API can
 * be picked out. The overloads differ only in how many values they take. The fixed overloads for
 * one to seven parameters number them from 1, while the params overloads number them from 0. C#
 * prefers a fixed overload over a params one when both fit, so up to seven loose strings are
 * labelled from 1, and eight or more, or an explicit array, from 0.
 */
namespace ClientEngine.Controller
{
    class CClientEngineLogFileController
    {
        /// <summary>
        /// Base form: the request ID line, then the result line. Every longer string overload
        /// writes these two lines first.
        /// </summary>
        public static void APIRequestLog(string APIName, string reqID, string reqResult)
        {
            // Both lines carry the same prefix, so each line can be matched to its API on its own.
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
        }

        /// <summary>
        /// Adds a Parameter1 line. Each fixed overload below adds one more numbered line, in
        /// argument order.
        /// </summary>
        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
        }

        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1,string param2)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter2: " + param2);
        }

        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1, string param2,string param3)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter2: " + param2);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter3: " + param3);
        }

        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1, string param2, string param3, string param4)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter2: " + param2);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter3: " + param3);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter4: " + param4);
        }

        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1, string param2, string param3, string param4,string param5)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter2: " + param2);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter3: " + param3);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter4: " + param4);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter5: " + param5);
        }

        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1, string param2, string param3, string param4, string param5,string param6)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter2: " + param2);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter3: " + param3);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter4: " + param4);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter5: " + param5);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter6: " + param6);
        }

        /// <summary>
        /// Largest fixed overload. An eighth string makes the call bind to the params overload,
        /// which uses 0-based labels.
        /// </summary>
        public static void APIRequestLog(string APIName, string reqID, string reqResult, string param1, string param2, string param3, string param4, string param5, string param6,string param7)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter1: " + param1);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter2: " + param2);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter3: " + param3);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter4: " + param4);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter5: " + param5);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter6: " + param6);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter7: " + param7);
        }

        /// <summary>
        /// The loop index goes into the label, so the first value is logged as Parameter0. For
        /// example, param {"a","b"} gives "Parameter0: a" and "Parameter1: b". An empty array logs
        /// only the two header lines.
        /// </summary>
        public static void APIRequestLog(string APIName, string reqID, string reqResult, params string[] param)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            for (int i = 0; i < param.Length; i++)
            {
                // A null element is logged as an empty value, since string concatenation treats
                // null as empty.
                LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter" + i + ": " + param[i]);
            }
        }

        /// <summary>
        /// Takes an integer request ID and writes no result line. The parameters use the same
        /// 0-based numbering as the overload above.
        /// </summary>
        public static void APIRequestLog(string APIName, int reqID, params string[] param)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            for (int i = 0; i < param.Length; i++)
            {
                LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] Parameter" + i + ": " + param[i]);
            }
        }

        /// <summary>
        /// Logs only the result line, with no request ID.
        /// </summary>
        public static void APIRequestLog(string APIName, string reqResult)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
        }

        /// <summary>
        /// Logs the ascId last, under the label AscID, after the request ID and result lines.
        /// </summary>
        public static void APIRequestLog(string APIName, string reqID,int acsID,string reqResult)
        {
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] RequestID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] CSTAOK/NG: " + reqResult);
            LoggerIF.CEngineLog.writeInfo("[APIRequest][" + APIName + "] AscID: " + acsID);
        }
    }
}
