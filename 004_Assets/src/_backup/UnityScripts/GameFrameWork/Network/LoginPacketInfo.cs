using System;

/// <summary>
/// 로그인 서버로 보낼 패킷 정보.
/// </summary>
public class LoginPacketInfo
{
	public login.Request req;
	public byte[] bytes;
	public Action< login.Response > onComplete;
	public Action< login.Response > onFailed;
}
