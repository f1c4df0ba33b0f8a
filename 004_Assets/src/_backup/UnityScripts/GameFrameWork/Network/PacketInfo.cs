/*
 * Bundles a request, a byte buffer and two callbacks that take an Ack.
 */
using System;

public class PacketInfo
{
	public noblesse.Req req;
	public byte[] bytes;
	public Action< noblesse.Ack > onComplete;
	public Action< noblesse.Ack > onFailed;
}
