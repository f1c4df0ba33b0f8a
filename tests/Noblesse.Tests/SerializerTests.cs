/*
 * Checks that two precompiled protobuf-net serializers write and read every message type exactly
 * as a RuntimeTypeModel built from the models' attributes does. Make and Fill build objects whose
 * fields all hold distinct, non-default values from one running seed. KnownTypes lists the types
 * each serializer holds by reading its private static knownTypes table. The tests compare the byte
 * output of both models per type, and per enum value in every enum field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using noblesse;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace Noblesse.Tests
{
	// The precompiled serializers (noblesse_serializer, login_serializer) against protobuf-net's own reading of the models' attributes.
	public class SerializerTests
	{
		/// <summary>
		/// Shared by all tests, since the models' attributes do not change. Add(type, true) makes
		/// it read those attributes the first time a type is asked for.
		/// </summary>
		static readonly RuntimeTypeModel runtime = RuntimeTypeModel.Create();
		static readonly noblesse_serializer serializer = new noblesse_serializer();
		/// <summary>
		/// xUnit creates a new instance for each test, so each test starts at 1. Every value Make
		/// produces advances it, so neighbouring fields differ: the first int is 1*3+1=4 and the
		/// next is 2*3+1=7.
		/// </summary>
		int seed = 1;

		object Make(Type t, int depth)
		{
			if (t == typeof(int)) return seed++ * 3 + 1;
			if (t == typeof(uint)) return (uint)(seed++ * 5 + 2);
			if (t == typeof(long)) return seed++ * 100000000007L;
			if (t == typeof(ulong)) return (ulong)seed++ * 1000000009UL;
			if (t == typeof(bool)) return true;
			if (t == typeof(float)) return seed++ + 0.5f;
			if (t == typeof(double)) return seed++ + 0.25;
			if (t == typeof(string)) return "s" + seed++;
			if (t == typeof(byte[])) return new byte[] { 1, 2, (byte)seed++ };
			// Cycles through the declared values by seed, so different enum fields tend to get
			// different members.
			if (t.IsEnum)
			{
				var values = Enum.GetValues(t);
				return values.GetValue(seed++ % values.Length);
			}
			// Scalars are handled above, so only nested messages stop here. Past depth 4 the
			// member is left at its default, which bounds recursive message types.
			if (depth > 4) return null;
			var obj = Activator.CreateInstance(t);
			Fill(obj, depth + 1);
			return obj;
		}

		void Fill(object obj, int depth)
		{
			// Walks the members protobuf-net itself sees. ItemType is set only for repeated
			// members.
			foreach (var f in runtime.Add(obj.GetType(), true).GetFields())
			{
				if (f.ItemType != null)
				{
					// The list instance is expected to exist already on a new object. Two items
					// are added, and a null from the depth limit adds nothing.
					var list = (IList)Get(f.Member, obj);
					for (int i = 0; i < 2; i++) { var v = Make(f.ItemType, depth); if (v != null) list.Add(v); }
				}
				else
				{
					var v = Make(f.MemberType, depth);
					if (v != null) Set(f.Member, obj, v);
				}
			}
		}

		static object Get(MemberInfo m, object o) { return m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o); }
		/// <summary>
		/// Read-only properties are skipped silently, so such a member keeps whatever the
		/// constructor gave it.
		/// </summary>
		static void Set(MemberInfo m, object o, object v) { if (m is PropertyInfo p) { if (p.CanWrite) p.SetValue(o, v); } else ((FieldInfo)m).SetValue(o, v); }
		static byte[] Bytes(TypeModel model, object o) { var ms = new MemoryStream(); model.Serialize(ms, o); return ms.ToArray(); }
		/// <summary>
		/// Passing null as the existing value makes the model create a new instance of t.
		/// </summary>
		static object Read(TypeModel model, byte[] b, Type t) { return model.Deserialize(new MemoryStream(b), null, t); }

		static IEnumerable<Type> KnownTypes(Type model)
		{
			// The table is ordered by its int value, so failures come out in the serializer's own
			// type order.
			var known = (Dictionary<Type, int>)model.GetField("knownTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			return known.OrderBy(k => k.Value).Select(k => k.Key);
		}

		[Fact]
		public void RequestGoesOutAndReplyComesBackAsNetworkManagerDoesIt()
		{
			var req = new Req { protocol = Protocol.name.HERO_EVOLUTION, serial = 7, session_id = new byte[] { 9, 8 } };
			req.hero_evolution = new Packet.HeroEvolution.Req { hero_uid = 42 };
			req.hero_evolution.material_uids.AddRange(new[] { 3, 4 });
			// Written by the precompiled model and read by the runtime one, matching an outgoing
			// request.
			var sent = (Req)Read(runtime, Bytes(serializer, req), typeof(Req));
			Assert.Equal(Protocol.name.HERO_EVOLUTION, sent.protocol);
			Assert.Equal(new[] { 3, 4 }, sent.hero_evolution.material_uids);

			var ack = new Ack { protocol = Protocol.name.HERO_REMODELING, serial = 7, result = Result.tag.SUCCESS };
			ack.hero_remodeling = new Packet.HeroRemodeling.Ack { lab_index = 2 };
			ack.hero_remodeling.use_item.Add(new Common.ItemInfo { item_uid = 5 });
			ack.hero_remodeling.use_item.Add(new Common.ItemInfo { item_uid = 6 });
			var res = new Ack();
			// Read by the precompiled model into an Ack that already exists, matching a reply that
			// comes in.
			serializer.Deserialize(new MemoryStream(Bytes(runtime, ack)), res, typeof(Ack));
			Assert.Equal(Protocol.name.HERO_REMODELING, res.protocol);
			Assert.Equal(Result.tag.SUCCESS, res.result);
			Assert.Equal(2, res.hero_remodeling.lab_index);
			Assert.Equal(new[] { 5, 6 }, res.hero_remodeling.use_item.Select(i => i.item_uid));
		}

		[Theory]
		[InlineData(typeof(noblesse_serializer))]
		[InlineData(typeof(login_serializer))]
		public void EveryKnownMessageWritesAndReadsAsTheModelSays(Type model)
		{
			var serializer = (TypeModel)Activator.CreateInstance(model);
			var bad = new List<string>();
			foreach (var t in KnownTypes(model).Where(t => !t.IsEnum))
			{
				var o = Activator.CreateInstance(t);
				Fill(o, 1);
				// The runtime model's bytes are the reference. The written output is judged after
				// a runtime re-read and rewrite, so a different but equivalent byte order still
				// passes.
				var expected = Bytes(runtime, o);
				var written = Bytes(serializer, o);
				var readBack = Bytes(runtime, Read(serializer, expected, t));
				if (!Bytes(runtime, Read(runtime, written, t)).SequenceEqual(expected) || !readBack.SequenceEqual(expected))
					bad.Add(t.FullName);
			}
			// Every mismatching type is gathered first, so one failure lists all of them.
			Assert.Empty(bad);
		}

		[Theory]
		[InlineData(typeof(noblesse_serializer))]
		[InlineData(typeof(login_serializer))]
		public void EveryEnumValueCrossesTheWireInEveryField(Type model)
		{
			var serializer = (TypeModel)Activator.CreateInstance(model);
			var bad = new List<string>();
			foreach (var t in KnownTypes(model).Where(t => !t.IsEnum))
			{
				foreach (var f in runtime.Add(t, true).GetFields())
				{
					var et = f.ItemType ?? f.MemberType;
					if (!et.IsEnum) continue;
					foreach (var v in Enum.GetValues(et))
					{
						// With the seed reset, each value's object has the same other fields, so
						// only the enum under test varies.
						seed = 1;
						var o = Activator.CreateInstance(t);
						Fill(o, 1);
						if (f.ItemType != null) { var list = (IList)Get(f.Member, o); list.Clear(); list.Add(v); } else Set(f.Member, o, v);
						try
						{
							var expected = Bytes(runtime, o);
							// Unlike the previous test, the precompiled bytes must match the
							// reference exactly, with no re-read in between.
							if (!Bytes(serializer, o).SequenceEqual(expected) || !Bytes(runtime, Read(serializer, expected, t)).SequenceEqual(expected))
								bad.Add(t.FullName + "." + f.Member.Name + "=" + v);
						}
						catch (Exception e) { bad.Add(t.FullName + "." + f.Member.Name + "=" + v + ": " + e.Message); }
					}
				}
			}
			Assert.Empty(bad);
		}
	}
}
