/*
 * Defines the wire format for the chat connection. Every packet is a 4-byte header, a ushort
 * command then a ushort total size that includes the header, both little-endian as BinaryWriter
 * writes them, followed by a body. PacketBody is a growable write buffer and a sequential reader,
 * and its m_offset is the written length when sending and the read cursor when receiving.
 * SendBuffer joins a header to a body's written bytes. RecvBuffer collects raw stream bytes,
 * IsComplete reports when a whole packet sits at its front, and Flush cuts it off as a PacketBody.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;

/// <summary>
/// 서버와 클라이언트간의 패킹 사이즈 정보.
/// </summary>
public class PacketHeader
{
	/// <summary>
	/// The total packet length in bytes, header included.
	/// </summary>
	public ushort m_size;
	public ushort m_cmd;

	public const ushort m_header_size = 4;

	public PacketHeader(ushort size, ushort cmd)
	{
		m_size = size;
		m_cmd = cmd;
	}

	public byte[] ToArray()
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		// The command is written before the size, in the same order FromArray reads them. For
		// example, command 4 with size 10 gives the bytes 04 00 0A 00.
		writer.Write(m_cmd);
		writer.Write(m_size);
		return stream.ToArray();
	}

	public void	FromArray(byte[] src)
	{
		MemoryStream stream = new MemoryStream();
        // The whole array is copied, but only its first four bytes are read.
        stream.Write(src, 0, src.Length);
        stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		m_cmd = reader.ReadUInt16();
		m_size = reader.ReadUInt16();
	}
}

/// <summary>
/// 어떤 명령어인지,
/// </summary>
public class PacketBody
{
    /// <summary>
    /// When writing, the number of bytes written; when reading, the position of the next byte to
    /// read.
    /// </summary>
    public int m_offset;
    public byte[] m_buffer;

    public PacketBody()
    {
        m_offset = 0;
        // Starts at 1024 bytes and doubles on demand.
        m_buffer = new byte[1024];
    }

    public PacketBody(byte[] src, int offset, int length)
    {
        m_offset = 0;
        m_buffer = new byte[length];
        // Copies a slice of src, such as a packet body behind its header; reading starts at index
        // 0.
        Array.Copy(src, offset, m_buffer, 0, length);
    }

    private	void ExpandBuffer()
    {
        // Doubles the capacity and keeps the bytes already written; the new tail is zero.
        byte[] tmp = new byte[m_buffer.Length * 2];
        Array.Copy(m_buffer, 0, tmp, 0, m_buffer.Length);
        m_buffer = tmp;
    }

    /// <summary>
    /// Grows the buffer by one doubling when src does not fit, and returns false if it had to grow
    /// and true if it did not.
    /// </summary>
    private	bool Copy(byte[] src)
    {
        bool result = true;
        if ((src.Length + m_offset) > m_buffer.Length)
        {
            ExpandBuffer();
            result = false;
        }
        Array.Copy(src, 0, m_buffer, m_offset, src.Length);
        m_offset += src.Length;
        return result;
    }

    /// <summary>
    /// Writes a fixed-width field: the cursor always moves by size, whatever the length of src. For
    /// example, 2 bytes of "ab" into a 33-byte field copy 2 bytes and advance by 33, and the rest
    /// of the field keeps what the buffer held there, which is zero in a fresh or just-expanded
    /// region. The loop doubles the buffer until both the copy and the field fit.
    /// </summary>
    private	bool Copy(byte[] src, int size)
    {
        bool	result = true;
        while ((Math.Max(src.Length, size) + m_offset) > m_buffer.Length)
        {
            ExpandBuffer();
            result = false;
        }
        Array.Copy(src, 0, m_buffer, m_offset, src.Length);
        m_offset += size;
        return result;
    }

    public bool Write(string val, int size)
    {
        // Encodes straight to UTF-8, while WriteUTF8 first encodes with Encoding.Default and
        // converts those bytes to UTF-8.
        var bytes = Encoding.UTF8.GetBytes(val);
        return Copy(bytes, size);
    }

    public bool WriteUTF8(string val, int size)
    {
        var bytes = Encoding.Default.GetBytes(val);
        var result = Encoding.Convert(Encoding.Default, Encoding.UTF8, bytes);

        return Copy(result, size);
    }

    public bool Write(int val)
    {
        // Each numeric Write serializes through BinaryWriter in little-endian order and appends
        // the result: 4 bytes for int, float and uint, 2 for short and ushort, 1 for bool and
        // byte, 8 for long.
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool Write(float val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool Write(bool val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool Write(short val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool Write(ushort val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool	Write(uint val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool	Write(byte val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool	Write(long val)
    {
        var stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(val);
        return Copy(stream.ToArray());
    }

    public bool Read(out string val, int size)
    {
        val = string.Empty;
        // A field that runs past the end is cut to the bytes that remain, and false is returned
        // only when the cursor is already beyond the end. For example, with a 300-byte buffer,
        // offset 290 and size 33, 10 bytes are decoded.
        if ((m_offset + size) > m_buffer.Length)
        {
            size = m_buffer.Length - m_offset;
            if (size < 0)
            {
                return false;
            }
        }

        // The decoded string keeps any zero padding in the field, which is why callers split on
        // '\0'.
        val = Encoding.UTF8.GetString(m_buffer, m_offset, size);
        m_offset += size;
        return true;
    }

    public bool ReadUTF8(out string val, int size)
    {
        val = string.Empty;
        if ((m_offset + size) > m_buffer.Length)
        {
            size = m_buffer.Length - m_offset;
            if (size < 0)
            {
                return false;
            }
        }

        val = Encoding.UTF8.GetString(m_buffer, m_offset, size);
        m_offset += size;
        return true;
    }

    public bool ReadUnicode(out string val, int size)
    {
        val = string.Empty;
        if ((m_offset + size) > m_buffer.Length)
        {
            size = m_buffer.Length - m_offset;
            if (size < 0)
            {
                return false;
            }
        }

        // Decodes UTF-16, where size counts bytes, so a 256-byte field holds at most 128
        // characters.
        val = Encoding.Unicode.GetString(m_buffer, m_offset, size);
        m_offset += size;
        return true;
    }

    public bool Read(out int val)
    {
        val = 0;
        // The fixed-width reads fail without moving the cursor when too few bytes remain, and
        // leave the output at its default value.
        if ((m_offset + 4) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 4);
        m_offset += 4;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadInt32();
        return true;
    }

    public bool Read(out float val)
    {
        val = 0.0f;
        if ((m_offset + 4) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 4);
        m_offset += 4;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadSingle();
        return true;
    }

    public bool Read(out bool val)
    {
        val = false;
        if ((m_offset + 1) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 1);
        m_offset += 1;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadBoolean();
        return true;
    }

    public bool Read(out short val)
    {
        val = 0;
        if ((m_offset + 2) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 2);
        m_offset += 2;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadInt16();
        return true;
    }

    public bool Read(out ushort val)
    {
        val = 0;
        if ((m_offset + 2) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 2);
        m_offset += 2;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadUInt16();
        return true;
    }

    public bool Read(out uint val)
    {
        val = 0;
        if ((m_offset + 4) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 4);
        m_offset += 4;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadUInt32();
        return true;
    }

    public bool Read(out byte val)
    {
        val = 0;
        if ((m_offset + 1) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 1);
        m_offset += 1;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadByte();
        return true;
    }

    public bool	Read(out long val)
    {
        val = 0;
        if ((m_offset + 8) > m_buffer.Length)
        {
            return false;
        }

        var stream = new MemoryStream();
        stream.Write(m_buffer, m_offset, 8);
        m_offset += 8;
        stream.Position = 0;
        BinaryReader reader = new BinaryReader(stream);
        val = reader.ReadInt64();
        return true;
    }
}

public class PacketHandle
{
    /// <summary>
    /// Pairs a received command with its body so both can be queued and handled later.
    /// </summary>
    public ushort m_cmd;
    public PacketBody m_body;

    public PacketHandle(ushort	cmd, PacketBody	body)
    {
        m_cmd = cmd;
        m_body = body;
    }
}

/// <summary>
/// 받는 생성될 버퍼
/// </summary>
public class RecvBuffer
{
    /// <summary>
    /// The number of bytes at the front of m_buffer that hold received data not yet flushed.
    /// </summary>
    public int m_offset;
    public byte[] m_buffer;
    public PacketHeader m_header;

    public RecvBuffer()
    {
        m_offset = 0;
        m_header = new PacketHeader(0, 0);
        // Starts at 8192 bytes; IsComplete doubles it whenever it fills up.
        m_buffer = new byte[8192];
    }

    public	RecvBuffer(byte[] src)
    {
        m_offset = 0;
        m_header = new PacketHeader(0, 0);
        m_buffer = new byte[src.Length];
        Array.Copy(src, m_buffer, src.Length);
    }

    private	void ExpandBuffer()
    {
        byte[] tmp = new byte[m_buffer.Length * 2];
        Array.Copy(m_buffer, 0, tmp, 0, m_buffer.Length);
        m_buffer = tmp;
    }

    public PacketBody Flush()
    {
        // Uses the header that the last IsComplete call loaded, so it must follow an IsComplete
        // that returned true. The body is m_header.m_size minus 4 bytes, taken from just after the
        // header.
        PacketBody body = new PacketBody(m_buffer, PacketHeader.m_header_size, m_header.m_size - PacketHeader.m_header_size);	//헤더는 뺴고, 바디만 리턴해야됨
        // Any bytes past this packet are moved to the front. For example, with offset 14 and a
        // packet size of 10, the body is 6 bytes, the offset becomes 4, and bytes 10 to 13 move to
        // 0 to 3.
        m_offset -= m_header.m_size;
        if (m_offset > 0)
        {
            Array.Copy(m_buffer, m_header.m_size, m_buffer, 0, m_offset);
        }
        return body;
    }

    public bool IsComplete()
    {
        // Growing a full buffer leaves room for the next receive, so a packet larger than the
        // buffer can still arrive in pieces.
        if (m_offset >= m_buffer.Length)
        {
            ExpandBuffer();
        }
        if (m_offset < PacketHeader.m_header_size)
        {
            return false;
        }

        // The header is parsed from the front of the buffer on every call, so it always describes
        // the oldest packet not yet flushed.
        m_header.FromArray(m_buffer);
        // For example, 8 buffered bytes and a header size of 10 means the packet is still
        // incomplete.
        if (m_offset < m_header.m_size)
        {
            return false;
        }

        return true;
    }
}

/// <summary>
/// 보낼 버퍼
/// </summary>
public class SendBuffer
{
    public int m_offset;
    public byte[] m_buffer;

    public SendBuffer(ushort id, PacketBody body)
    {
        // The body's written length becomes the packet size plus the 4 header bytes, stored as a
        // ushort.
        ushort size = (ushort)body.m_offset;
        m_offset = 0;
        m_buffer = new byte[PacketHeader.m_header_size + size];
        PacketHeader header = new PacketHeader((ushort)(PacketHeader.m_header_size + size), id);
        byte[] arr = header.ToArray();
        Array.Copy(arr, m_buffer, arr.Length);
        // Only the body's written bytes are copied, not its whole capacity.
        Array.Copy(body.m_buffer, 0, m_buffer, arr.Length, size);
    }
}
