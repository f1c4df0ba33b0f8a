/*
 * Sends login-server requests over HTTP one at a time, each one a protobuf-serialized body. Send
 * stamps a request with the session id and the next serial. It then starts the Send coroutine, or
 * queues the request if a packet is already in flight, and Update dequeues the next one once
 * m_curPacket is null. The coroutine posts the bytes, waits up to the timeout, deserializes the
 * reply and passes it through CheckSuccess to the completion or failure callback. m_curPacket is
 * the busy flag: timeouts, transport errors and retry popups leave it set, so reSend can post the
 * same packet again while the queue waits. Init must run before Send, because it creates the
 * queue.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System;
using login;
using ProtoBuf.Meta;
using System.Collections.Generic;
/// <summary>
/// @since		2015-01-16
/// @brief		로그인 서버 통신을 담당합니다.
/// </summary>
namespace NetWork
{
	public class LoginNetworkManager : Singleton< LoginNetworkManager >
	{
		/// <summary>
		/// Packets wait here in FIFO order while m_curPacket is in flight.
		/// </summary>
		private Queue< LoginPacketInfo > m_packQueue;
		/// <summary>
		/// Holds the packet being sent or waiting on a retry choice. While it is non-null, Send
		/// queues new requests and Update starts nothing.
		/// </summary>
		private LoginPacketInfo m_curPacket = null;
		
		public byte[] sesion_id;

		private static login_serializer serializer	= new login_serializer();
		private string url							= "http://203.0.113.10/noblesse";

		/// <summary>
		/// Static counter. Each Send takes the next value, so a retried packet is posted again with
		/// its original serial.
		/// </summary>
		private static int serialCount;

		/// <summary>
		/// CheckSuccess sets this when it offers a retry popup, so the coroutine keeps m_curPacket
		/// for reSend instead of clearing it.
		/// </summary>
		private bool m_retryPending = false;

		public override void Init()
		{
			if(Singleton< LoginNetworkManager >.ms_bInit == false)
			{
				// Target에 맞게 서버 url을 세팅합니다.
				SetURL();
				m_packQueue = new Queue< LoginPacketInfo >();
				serialCount			= 0;
				// The session id starts as the four bytes of int 0 until sesion_id is assigned
				// elsewhere.
				sesion_id			= BitConverter.GetBytes(0);
				Singleton< LoginNetworkManager >.ms_bInit = true;
			}
		}

		public void SetURL()
		{
			url	= GetURLFromTargetServer.LoginServer();
			
			Debuger.Log("LoginNetworkManager Target Server : " + BuildDefine.TargetServer);
		}

		public void Send(login.Request in_req, Action< login.Response > in_OnComplete, Action< login.Response > in_OnFailedError = null)
		{
			LoginPacketInfo info	= new LoginPacketInfo();

			info.req				= in_req;
			info.req.session_id			= sesion_id;
			// The serial is assigned when the request is submitted, not when it is sent, so queue
			// order matches serial order.
			info.req.serial				= serialCount++;
			info.onComplete			= in_OnComplete;
			info.onFailed			= in_OnFailedError;
            
			if(m_curPacket != null)
			{
				m_packQueue.Enqueue(info);
				return;
			}
			
			m_curPacket = info;
			Debuger.Log(m_curPacket.req.command);
			StartCoroutine(Send());
		}

		public IEnumerator Send()
		{
			Singleton< IndicatorManager >.Instance.show(true, false);
			bool isTimeOut			= false;
			
			// The session id is read again at send time, so queued and resent packets carry the
			// current value.
			m_curPacket.req.session_id			= sesion_id;
			m_curPacket.bytes					= serialize_request(m_curPacket.req);
			
			string result						= System.Text.Encoding.UTF8.GetString(m_curPacket.bytes);
			
			WWW www						= new WWW(url, m_curPacket.bytes);
			
			
			float elapsedTime					= 0.0f;
			
			Singleton< IndicatorManager >.Instance.show(true, true);
			
			while(!www.isDone)
			{
				// Time.deltaTime is scaled time, so at Time.timeScale 0 the 15-second timeout
				// never trips. At a scale of 1 and 30 fps it trips after about 450 frames.
				elapsedTime			+= Time.deltaTime;
				
				if(elapsedTime >= NetConfig.TIME_OUT)
				{
					isTimeOut		= true;
					break;
				}
				
				if( elapsedTime >= NetConfig.SHOW_PROGRESS_TIME )
				{
				}
				
				yield return null;
			}
			
			// The indicator is hidden before any popup or callback runs.
			Singleton< IndicatorManager >.Instance.show(false, false);
			
			if(isTimeOut)
			{
				OnTimeOut();
				yield break;
			}
			
			if( !www.isDone || !string.IsNullOrEmpty(www.error) )
			{
				OnError(www.error);
				yield break;
			}

			try
			{
				CallResponse(www);
			}
			catch
			{
				m_curPacket		= null;
				throw;
			}
			
			// A retry popup is open. Keep m_curPacket so its retry button resends this same
			// packet.
			if(m_retryPending)
			{
				m_retryPending	= false;
				yield break;
			}
			
			// Normal end. The next Update starts the next queued packet.
			m_curPacket		= null;
		}
		
		void Update()
		{
			if(m_packQueue != null && m_packQueue.Count > 0 && m_curPacket == null)
			{
				m_curPacket = m_packQueue.Dequeue();
				Debuger.Log(m_curPacket.req.command);
				StartCoroutine(Send());
			}
		}

		private void OnTimeOut()
		{
			// The retry option calls reSend, which restarts the coroutine on the current
			// m_curPacket.
			NativeManager.sharedInstance().ShowPopup (LanguageManager.GetText ("DefaultLocal_0")+"(1)"
			                                          , LanguageManager.GetText("DefaultLocal_1")
			                                          , LanguageManager.GetText("DefaultLocal_2")
			                                          , reSend
			                                          , LanguageManager.GetText("DefaultLocal_3"));

		}

		// 다시시도 ㄱㄱ
		private void reSend()
		{
			StartCoroutine(Send());
		}
		public void AppClose()
		{
			WorldData.ExitGame();
		}
		
		void CallResponse(WWW www)
		{
			Response res			= deserialize_response(www.bytes);
			
			// On a failed result CheckSuccess has already dealt with the user and callbacks, so
			// nothing more happens here.
			if(CheckSuccess(res))
			{
				//실패값 체크 전, 전송 성공 여부부터.
				Debuger.Log("LOGINSERVER : " + res.command + " recv success, bytes "+ www.bytes.Length);
				
				if(m_curPacket.onComplete != null)
				{
					m_curPacket.onComplete(res);
					// The callbacks are nulled once called, so a later resend of this same packet
					// object cannot fire them again.
					m_curPacket.onComplete	= null;
					m_curPacket.onFailed	= null;
				}
				else
				{
					Singleton< SDKManager >.Instance.LogErrorEvent("error_oncomplete_not_found", m_curPacket.req.command.ToString(), res.result.ToString());
				}
			}
		}
		
		bool CheckSuccess(login.Response res)
		{
			// The order matters: serial mismatch and missing-player results close the app before
			// any onFailed handler is consulted.
			if(res.result == Response.Result.SUCCESS) //성공시 바로 리턴
				return true;

			//패킷 시퀀스가 조작되어서 안맞을 경우 (긴급 점검등 100%발생하지 않는 경우 고려하여)앱을 종료한다.
			if(res.result == Response.Result.ERROR_SERIAL_NUMBER)
			{
				NativeManager.sharedInstance().ShowPopup (  "SYSTEM MESSAGE"
                                                          , LanguageManager.GetText("DefaultLocal_4")
                                                          , AppClose);
				return false;
			}
			
			//로그 남기기.
			string	str_command			= m_curPacket.req.command.ToString();
			// Holds the numeric value and the enum name joined by a colon, for example "5:"
			// followed by that result's name.
			string	str_errorKind		= ((int)(res.result)).ToString() + ":" + (res.result).ToString();
			string	str_log				= Util.CombineString(str_command, "\n", str_errorKind);
			Debuger.Log(str_command + "_" + str_errorKind);
			
			if(res.result == Response.Result.ERROR_NOTEXIST_PLAYER) //없는 계정은 모든 패킷에서 에러처리
			{
				// For this result the app closes even if the caller supplied onFailed.
				NativeManager.sharedInstance().ShowPopup (LanguageManager.GetText("DefaultLocal_0")+"(2)", str_log, AppClose);
				return false;
			}
			
			//실패시 유저에게 알리기
			if(m_curPacket.onFailed != null)
			{
				m_curPacket.onFailed(res);
				m_curPacket.onComplete	= null;
				m_curPacket.onFailed	= null;
			}
			else
			{
				str_log				= str_log + LanguageManager.GetText("DefaultLocal_5");
				// With no failure handler the user gets a retry popup, and the flag keeps the
				// packet alive for reSend.
				m_retryPending		= true;
				NativeManager.sharedInstance().ShowPopup (LanguageManager.GetText("DefaultLocal_0")+"(3)"
				               , str_log
				               , LanguageManager.GetText("DefaultLocal_2")
				               , reSend
				               , LanguageManager.GetText("DefaultLocal_3"));
			}
			
			return false;
		}
		
		private void OnError(string error)
		{
			string err_command			= m_curPacket.req.command.ToString();
			
			// Matching these substrings only picks the analytics event name, and the popup shown
			// afterwards is the same either way.
			if( error.Contains("ConnectException") == true ||
			   error.Contains("UnknownHostException") == true ||
			   error.Contains("NoRouteToHostException") == true ||
			   error.Contains("SocketException") == true ||
			   error.Contains("bad request") == true ||
			   error.Contains("bad gateway") == true ||
			   error.Contains("Service Unavailable") == true)
			{
				//==============================================
				//네트워크 어미임
				//==============================================
				Singleton< SDKManager >.Instance.LogErrorEvent("error_network", err_command, error);
			}
			else
			{
				//==============================================
				//알수 없음
				//==============================================
				Singleton< SDKManager >.Instance.LogErrorEvent("error_unknown", err_command, error);
			}
			
			string msg = LanguageManager.GetText("DefaultLocal_1");
			// Outside the REAL target the failing command is appended to the message.
			if(BuildDefine.TargetServer != NobDefine.TargetServer.REAL )
			{
				msg = msg+"\n"+m_curPacket.req.command;
			}
			NativeManager.sharedInstance ().ShowPopup (LanguageManager.GetText("DefaultLocal_0")+"(4)"
			                                           , msg
			                                           , LanguageManager.GetText("DefaultLocal_2")
			                                           , this.reSend
			                                           , LanguageManager.GetText("DefaultLocal_3"));
		}
		
		
		private byte[] serialize_request(Request request)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, request);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Fills a fresh Response from the whole byte array through the shared static serializer.
		/// </summary>
		private login.Response deserialize_response(byte[] bytes)
		{
			Response response = new Response();
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				serializer.Deserialize(ms, response, typeof(login.Response));
				return response;
			}
		}
	}
}
