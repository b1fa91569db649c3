/*
 * Base class for the test classes: each test gets a fresh object carrying TJSDK, built while
 * console output is captured, with the static lists of recorded Java calls and scripted Java
 * answers emptied first. Dispose resets the three rates and destroys the object. Those lists and
 * Console.Out are static, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 如example一样建TJSDK对象并挂上TJSDK，记下启动的输出；测试完销毁
/// </summary>
public abstract class SDKTest : IDisposable
{
    protected GameObject gameObject;
    protected TJSDK sdk;
    protected string startLog;

    protected SDKTest()
    {
        // These are cleared first so each test's calls and answers start empty instead of carrying
        // over from an earlier test.
        AndroidJavaObject.calls.Clear();
        AndroidJavaObject.answers.Clear();
        startLog = Output(() =>
        {
            gameObject = new GameObject("TJSDK");
            sdk = gameObject.AddComponent<TJSDK>();
        });
    }

    public void Dispose()
    {
        TJSDK.BannerRate = TJSDK.InsertRate = TJSDK.SplashRate = -1;
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Java端对 com.belvinia.<key> 的回答
    /// </summary>
    protected static void Answer(string key, object value)
    {
        AndroidJavaObject.answers["com.belvinia." + key] = value;
    }

    /// <summary>
    /// Java端如UnitySendMessage一样发回TJSDK对象
    /// </summary>
    protected static void Send(string methodName, string value)
    {
        // Reaches the object through the name given to it in the constructor.
        GameObject.Find("TJSDK").SendMessage(methodName, value);
    }

    protected static void AssertCalled(string call)
    {
        Assert.Contains("com.belvinia." + call, AndroidJavaObject.calls);
    }

    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so a throwing action still leaves later output going to the real
            // console.
            Console.SetOut(console);
        }
        return writer.ToString();
    }
}
