using UnityEngine;

/// <summary>
/// 가문 채팅용 패킷 프로토콜
/// </summary>
public class GarmunPacketProtocol
{
	/// <summary>
	/// These ids travel as the ushort m_cmd in each packet header. CS_ ids go from client to
	/// server, and SC_ ids go from server to client.
	/// </summary>
	public const int CS_LOGIN = 1;                  	//로그인 요청
	public const int SC_LOGIN_RESULT = 2;              	//로그인 요청 결과
	public const int CS_CHAT_MSG = 3;               	//채팅 메시지 보내기
	public const int SC_CHAT_MSG = 4;                  	//채팅 메시지 받기
	public const int SC_NOTICE_MSG = 5;                	//공지 메시지 받기
	public const int CS_CHANGE_CHANNEL_NUM = 6;        	//(유저 -> 서버)채널 넘버 바꾸기
	public const int SC_HEART_BIT_REQUEST = 7;           	//(서버 -> 유저)하트비트 체크 유무 확인
	public const int CS_HEART_BIT_REPLY = 8;           	//(유저 -> 서버)하트비트 체크 확인
	public const int CS_PING = 9;						//(유저 -> 서버)하트비트 체크 유무 확인
	public const int SC_PONG = 10;						//(서버 -> 유저)하트비트 체크 유무 확인

	public const int CS_GAME_END = 11;					//종료
	public const int CS_LOGIN_GARMUN = 12;				//길드번호로 로그인
}
