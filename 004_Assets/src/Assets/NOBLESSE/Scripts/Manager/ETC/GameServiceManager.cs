using UnityEngine;
using System;

public class GameServiceManager : Singleton<GameServiceManager>
{
    System.Action<bool> m_connectHandle;

    public override void Init()
    {
        base.Init();

        // External game service setup runs only on Android.
        if (SDKManager.isAndroid)
        {
            Debuger.FixMe("외부 게임 서비스 초기화 처리");
        }
    }
}
