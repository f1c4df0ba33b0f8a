/*
 * Sends game-server requests over HTTP one at a time, serializing each noblesse.Req with protobuf.
 * Send stamps session id and serial, and by default drops a request whose protocol matches the
 * in-flight one or any queued one. Otherwise it queues the request, or starts the Send coroutine
 * if nothing is in flight, and Update dequeues the next once m_curPacket is null. Responses go
 * through CheckSuccess to the caller's callbacks. Every failure without an onFailed handler,
 * including timeouts and transport errors, ends in OnHandleNetworkError, whose popup offers
 * AppRestart. AppRestart clears the queue, the in-flight packet, the serial and the session id.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System;
using noblesse;
using System.Collections.Generic;
/// <summary>
/// @since		2015-01-16
/// @brief		로그인 서버 통신을 담당합니다.
/// </summary>
namespace NetWork
{
	public class NetworkManager : Singleton< NetworkManager >
	{
		private Queue<PacketInfo> m_packQueue;
		/// <summary>
		/// Holds the packet currently posted. Non-null means new requests are queued.
		/// </summary>
		private PacketInfo m_curPacket = null;
		
		public byte[] sesion_id;

		private static noblesse_serializer serializer = new noblesse_serializer();
		private string url						= "http://203.0.113.10/noblesse";

		/// <summary>
		/// Static and shared by all requests. AppRestart resets it to 0.
		/// </summary>
		private static int serialCount;
		
		public override void Init()
		{
			if(Singleton< NetworkManager >.ms_bInit == false)
			{
				// Target에 맞게 서버 url을 세팅합니다.
				SetURL();
				m_packQueue = new Queue<PacketInfo>();
				serialCount			= 0;
				sesion_id			= BitConverter.GetBytes(0);
				Singleton< NetworkManager >.ms_bInit = true;
			}
		}
		
		public void SetURL()
		{
			url	= GetURLFromTargetServer.GameServer();
			
			Debuger.Log("NetworkManager Target Server : " + BuildDefine.TargetServer);
        }

		public void Send(noblesse.Req in_req, Action< noblesse.Ack > in_OnComplete)
		{
			Send(in_req, in_OnComplete, null);
		}

		public void Send(noblesse.Req in_req, Action< noblesse.Ack > in_OnComplete, Action< noblesse.Ack > in_OnFailedError = null, bool checkSameRequest = true)
		{
			PacketInfo info	= new PacketInfo();
			
			info.req				= in_req;
			info.req.session_id			= sesion_id;
			// The serial is taken before the duplicate check, so a dropped request still uses up a
			// number.
			info.req.serial				= serialCount++;
			info.onComplete			= in_OnComplete;
			info.onFailed			= in_OnFailedError;
			
			if(m_curPacket != null)
			{
				// A duplicate is matched by protocol alone and dropped silently, and neither of
				// its callbacks is ever called.
				if(checkSameRequest == true)
				{
					if(m_curPacket.req.protocol.Equals(in_req.protocol))
						return;

					foreach(var item in m_packQueue)
					{
						if(item.req.protocol.Equals(in_req.protocol))
							return;
					}
				}

				m_packQueue.Enqueue(info);
				return;
			}
			
			m_curPacket = info;
			Debuger.Log(m_curPacket.req.protocol);
			StartCoroutine(Send());
		}

		public IEnumerator Send()
		{
			Singleton< IndicatorManager >.Instance.show(true, false);
			bool isTimeOut			= false;
			
			// The session id is read again at send time, so queued packets carry the current
			// value.
			m_curPacket.req.session_id			= sesion_id;
			m_curPacket.bytes					= serialize_request(m_curPacket.req);
			
			
			
			string result						= System.Text.Encoding.UTF8.GetString(m_curPacket.bytes);
			
			WWW www						= new WWW(url, m_curPacket.bytes);

			float elapsedTime					= 0.0f;
			
			Singleton< IndicatorManager >.Instance.show(true, true);
			while(!www.isDone)
			{
				// This counts scaled frame time, so the timeout is checked against Time.deltaTime
				// totals, not wall-clock time.
				elapsedTime			+= Time.deltaTime;
				
				if(elapsedTime >= NetConfig.TIME_OUT)
				{
					isTimeOut		= true;
					break;
				}
				
				if(elapsedTime >= NetConfig.SHOW_PROGRESS_TIME)
				{
				}
				
				yield return null;
			}
			
			Singleton< IndicatorManager >.Instance.show(false, false);
			
			// After a timeout or transport error m_curPacket stays set. The queue then waits until
			// AppRestart clears it.
			if(isTimeOut)
			{
				OnTimeOut();
				yield break;
			}
			
			if(!www.isDone || !string.IsNullOrEmpty(www.error))
			{
				OnError(www.error);
				yield break;
			}
			
			try
			{
				CallResponse(www);
			}
			finally
			{
				// The finally block clears the packet even if a callback throws, so Update can
				// start the next queued request.
				m_curPacket = null;
			}
		}
		
		void Update()
		{
			if(m_packQueue != null && m_packQueue.Count > 0 && m_curPacket == null)
			{
				m_curPacket = m_packQueue.Dequeue();
				Debuger.Log(m_curPacket.req.protocol);
				StartCoroutine(Send());
			}
		}
		
		private void OnTimeOut()
		{
			ProcessRetry(true);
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
		public void AppRestart()
		{
			// Resets everything Init set up, then hands off to WorldData for the restart.
			m_packQueue.Clear();
			m_curPacket = null;
			serialCount	= 0;
			// The session id goes back to the same four zero bytes that Init sets.
			sesion_id	= BitConverter.GetBytes(0);
			Singleton<WorldData>.Instance.RestartApplication();
		}
		
		void CallResponse(WWW www)
		{
			Ack ack			= deserialize_response(www.bytes);
			
			if(CheckSuccess(ack))
			{
				//실패값 체크 전, 전송 성공 여부부터.
				Debuger.Log(ack.protocol + " recv success, bytes "+ www.bytes.Length);
				
				if(m_curPacket.onComplete != null)
				{
					m_curPacket.onComplete(ack);
					// The callbacks are nulled once called, so this packet object cannot fire them
					// again.
					m_curPacket.onComplete	= null;
					m_curPacket.onFailed	= null;
				}
				else
				{
					Singleton< SDKManager >.Instance.LogErrorEvent("error_oncomplete_not_found", m_curPacket.req.protocol.ToString(), ack.result.ToString());
				}
			}
		}

		bool CheckSuccess(Ack res)
		{
			if(res.result == Result.tag.SUCCESS) //성공시 바로 리턴
				return true;
			
			//패킷 시퀀스가 조작되어서 안맞을 경우 (긴급 점검등 100%발생하지 않는 경우 고려하여)앱을 종료한다.
			if(res.result == Result.tag.ERROR_SERIAL_NUMBER)
			{
				// A serial mismatch skips the caller's onFailed handler and offers only a restart.
				NativeManager.sharedInstance().ShowPopup (LanguageManager.GetText("DefaultLocal_0")
                                                          , LanguageManager.GetText("DefaultLocal_4")
                                                          , AppRestart);
				return false;
			}
			
			#region client localize..
			// A server-side timeout also bypasses onFailed and shows the restart popup with index
			// 2.
			if(res.result == Result.tag.ERROR_TIME_OUT)
			{
				OnHandleNetworkError(res.protocol, res.result, 2);
				return false;
			}
			#endregion

			//실패시 유저에게 알리기
			if(m_curPacket.onFailed != null)
			{
				m_curPacket.onFailed(res);
				m_curPacket.onComplete	= null;
				m_curPacket.onFailed	= null;
			}
			else
			{
				// Index 1 marks a failure that had no caller handler.
				OnHandleNetworkError(res.protocol, res.result, 1);
			}

			return false;
		}

        /// <summary>
        /// Lets callers route a failed Ack they received in onFailed into the same restart popup,
        /// with index 0.
        /// </summary>
        public void OnHandleNetworkError(noblesse.Ack ack)
        {
            OnHandleNetworkError(ack.protocol, ack.result, 0);
        }
		public void OnHandleNetworkError(noblesse.Protocol.name in_protocol, noblesse.Result.tag in_result, int idx)
		{
			// The D format prints each enum as its number, so protocol value 12 with result 3
			// becomes "12-3".
			string log						= string.Format(LanguageManager.GetText("DefaultLocal_10") + "\n{0:D}-{1:D}", in_protocol, in_result);
			// Debug builds and the DEV and QA targets also print the enum names, and log the text
			// as an error.
			if( BuildDefine.isDebugMode || BuildDefine.TargetServer == NobDefine.TargetServer.DEV || BuildDefine.TargetServer == NobDefine.TargetServer.QA )
			{
				log					= string.Format("{0}\n[LOG:ONLY_SHOW_IN_QA]\n{1}/{2}", log, in_protocol, in_result);
				Debuger.LogError(log);
			}
			
			// The number in parentheses tells the paths apart: 0 external, 1 no handler, 2 server
			// timeout, 4 client timeout, 5 transport error.
			NativeManager.sharedInstance().ShowPopup(LanguageManager.GetText("DefaultLocal_0") + "(" + idx + ")"
			                                         , log
			                                         , AppRestart);
			
			Singleton<SDKManager>.Instance.LogErrorEvent("error_game"
			                                             , in_protocol.ToString()
			                                             , in_result.ToString());
		}
		
		private void OnError(string error)
		{
			string err_command			= m_curPacket.req.protocol.ToString();
			
			// This substring match only picks the analytics event name. Both branches go on to the
			// same retry path.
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

			ProcessRetry(false);
		}

		void ProcessRetry(bool isTimeout)
		{
			// Client timeouts and transport errors are both reported as ERROR_TIME_OUT and differ
			// only in index, 4 or 5.
			OnHandleNetworkError(m_curPacket.req.protocol, Result.tag.ERROR_TIME_OUT, (isTimeout)? 4 : 5);
		}

		private byte[] serialize_request(Req request)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, request);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Fills a fresh Ack from the whole byte array through the shared static serializer.
		/// </summary>
		private noblesse.Ack deserialize_response(byte[] bytes)
		{
			Ack response = new Ack();
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				serializer.Deserialize(ms, response, typeof(noblesse.Ack));
				return response;
			}
		}
	}
}
