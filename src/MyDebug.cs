/*
 * Wraps Unity's Debug.Log, adding a fixed prefix to every logged message.
 */
using UnityEngine;

public class MyDebug
{
    /// <summary>
    /// 输出信息到unity
    /// </summary>
    public static void print(string str)
    {
        Debug.Log("System.out Unity :" + str);
    }
}
