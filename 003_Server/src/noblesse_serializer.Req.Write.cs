/*
 * Serializes a noblesse.Req into protobuf wire format through protobuf-net's ProtoWriter, as one
 * Write overload of the noblesse_serializer TypeModel. It writes the protocol enum as field 1,
 * accepting only the values in an explicit case list. Next come the serial as field 2 and the
 * optional session_id bytes as field 3. After that, each non-null sub-message property is written
 * as a length-delimited field in ascending field-number order, by bracketing the Write overload
 * for that property's type between StartSubItem and EndSubItem. Extension data held by the object
 * is appended last, and nothing here restricts which sub-messages may accompany a given protocol
 * value.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Emits obj's fields straight into dest and adds no framing of its own, so the caller decides
    /// whether the bytes form a top-level message or the body of an already opened sub-item. obj
    /// must not be null: the first statement calls GetType on it, and that throws
    /// NullReferenceException for a null reference. The smallest possible output is fields 1 and 2
    /// alone. For example, protocol 100 with serial 0 and every optional member null gives the four
    /// bytes 08 64 10 00, plus any extension data.
    /// </summary>
    private static void Write(noblesse.Req obj, ProtoBuf.ProtoWriter dest)
    {
        // Compares the runtime type exactly instead of using an is-check. An instance of any class
        // derived from noblesse.Req is therefore handed, together with the expected type, to
        // ThrowUnexpectedSubtype before a single byte reaches dest. Without this check, a derived
        // instance would go out carrying only the Req members listed below.
        if (obj.GetType() != typeof(noblesse.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Req), obj.GetType());
        // Field 1 is present on every call. Its header goes out unconditionally with wire type
        // Variant (0), so the key is the single byte (1 << 3) | 0 = 0x08. The header is already in
        // dest when the switch below inspects the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Casts the enum to int and matches it against an allow-list of protocol values. Each case
        // writes back the very constant it matched, so a hit simply re-emits the same number as a
        // varint. The labels are grouped, not sorted: 911–914 come before 901, and 841–847 after
        // 863. Matching is unaffected because C# case labels are distinct constants, so look a
        // value up rather than expecting it in numeric position. Example: protocol 212 produces
        // the key 0x08 followed by the varint D4 01.
        switch ((int)obj.protocol)
        {
            // Values up to 127 fit in one varint byte, so in the 100–104 group the whole field
            // costs two bytes: 0x08 followed by 0x64 for 100, up to 0x68 for 104. All other
            // accepted values are between 128 and 914, so each needs two bytes after the key.
            case 100: ProtoBuf.ProtoWriter.WriteInt32(100, dest); break;
            case 101: ProtoBuf.ProtoWriter.WriteInt32(101, dest); break;
            case 102: ProtoBuf.ProtoWriter.WriteInt32(102, dest); break;
            case 103: ProtoBuf.ProtoWriter.WriteInt32(103, dest); break;
            case 104: ProtoBuf.ProtoWriter.WriteInt32(104, dest); break;
            // The 211–218 run starts the two-byte values. 211 encodes as D3 01: 211 − 128 = 83 =
            // 0x53, which gets the continuation bit to become 0xD3, and then 211 >> 7 = 1 follows
            // as 0x01.
            case 211: ProtoBuf.ProtoWriter.WriteInt32(211, dest); break;
            case 212: ProtoBuf.ProtoWriter.WriteInt32(212, dest); break;
            case 213: ProtoBuf.ProtoWriter.WriteInt32(213, dest); break;
            case 214: ProtoBuf.ProtoWriter.WriteInt32(214, dest); break;
            case 215: ProtoBuf.ProtoWriter.WriteInt32(215, dest); break;
            case 216: ProtoBuf.ProtoWriter.WriteInt32(216, dest); break;
            case 217: ProtoBuf.ProtoWriter.WriteInt32(217, dest); break;
            case 218: ProtoBuf.ProtoWriter.WriteInt32(218, dest); break;
            // 911–914 are listed ahead of 901–908; their position in the switch does not matter.
            // The largest accepted value, 914, encodes as 92 07: 914 = 7 × 128 + 18, giving 18 |
            // 0x80 = 0x92 and then 7.
            case 911: ProtoBuf.ProtoWriter.WriteInt32(911, dest); break;
            case 912: ProtoBuf.ProtoWriter.WriteInt32(912, dest); break;
            case 913: ProtoBuf.ProtoWriter.WriteInt32(913, dest); break;
            case 914: ProtoBuf.ProtoWriter.WriteInt32(914, dest); break;
            // In the 900s below 911, only 901, 902 and 906–908 are accepted. A value such as 903,
            // 904, 905, 909 or 910 matches no case and goes to the default branch.
            case 901: ProtoBuf.ProtoWriter.WriteInt32(901, dest); break;
            case 902: ProtoBuf.ProtoWriter.WriteInt32(902, dest); break;
            case 906: ProtoBuf.ProtoWriter.WriteInt32(906, dest); break;
            case 907: ProtoBuf.ProtoWriter.WriteInt32(907, dest); break;
            case 908: ProtoBuf.ProtoWriter.WriteInt32(908, dest); break;
            // The 401–414 run is contiguous. It includes 409, which has no sub-message field later
            // in this method, so for 409 only the number itself is checked and written.
            case 401: ProtoBuf.ProtoWriter.WriteInt32(401, dest); break;
            case 402: ProtoBuf.ProtoWriter.WriteInt32(402, dest); break;
            case 403: ProtoBuf.ProtoWriter.WriteInt32(403, dest); break;
            case 404: ProtoBuf.ProtoWriter.WriteInt32(404, dest); break;
            case 405: ProtoBuf.ProtoWriter.WriteInt32(405, dest); break;
            case 406: ProtoBuf.ProtoWriter.WriteInt32(406, dest); break;
            case 407: ProtoBuf.ProtoWriter.WriteInt32(407, dest); break;
            case 408: ProtoBuf.ProtoWriter.WriteInt32(408, dest); break;
            case 409: ProtoBuf.ProtoWriter.WriteInt32(409, dest); break;
            case 410: ProtoBuf.ProtoWriter.WriteInt32(410, dest); break;
            case 411: ProtoBuf.ProtoWriter.WriteInt32(411, dest); break;
            case 412: ProtoBuf.ProtoWriter.WriteInt32(412, dest); break;
            case 413: ProtoBuf.ProtoWriter.WriteInt32(413, dest); break;
            case 414: ProtoBuf.ProtoWriter.WriteInt32(414, dest); break;
            // 221–224 are all accepted, but sub-message fields below exist only for 221, 223 and
            // 224. A Req whose protocol is 222 still serializes normally and carries whichever
            // sub-messages happen to be non-null.
            case 221: ProtoBuf.ProtoWriter.WriteInt32(221, dest); break;
            case 222: ProtoBuf.ProtoWriter.WriteInt32(222, dest); break;
            case 223: ProtoBuf.ProtoWriter.WriteInt32(223, dest); break;
            case 224: ProtoBuf.ProtoWriter.WriteInt32(224, dest); break;
            // 231–234 are accepted; of these, only 232 and 234 have sub-message fields below.
            case 231: ProtoBuf.ProtoWriter.WriteInt32(231, dest); break;
            case 232: ProtoBuf.ProtoWriter.WriteInt32(232, dest); break;
            case 233: ProtoBuf.ProtoWriter.WriteInt32(233, dest); break;
            case 234: ProtoBuf.ProtoWriter.WriteInt32(234, dest); break;
            // 241–245 are accepted; sub-message fields exist for 241, 242 and 243 only.
            case 241: ProtoBuf.ProtoWriter.WriteInt32(241, dest); break;
            case 242: ProtoBuf.ProtoWriter.WriteInt32(242, dest); break;
            case 243: ProtoBuf.ProtoWriter.WriteInt32(243, dest); break;
            case 244: ProtoBuf.ProtoWriter.WriteInt32(244, dest); break;
            case 245: ProtoBuf.ProtoWriter.WriteInt32(245, dest); break;
            // 251–253 are accepted; 252 and 253 have sub-message fields, 251 does not.
            case 251: ProtoBuf.ProtoWriter.WriteInt32(251, dest); break;
            case 252: ProtoBuf.ProtoWriter.WriteInt32(252, dest); break;
            case 253: ProtoBuf.ProtoWriter.WriteInt32(253, dest); break;
            // 271–275 is a run in which every value also has a sub-message field below, one for
            // each of the five numbers.
            case 271: ProtoBuf.ProtoWriter.WriteInt32(271, dest); break;
            case 272: ProtoBuf.ProtoWriter.WriteInt32(272, dest); break;
            case 273: ProtoBuf.ProtoWriter.WriteInt32(273, dest); break;
            case 274: ProtoBuf.ProtoWriter.WriteInt32(274, dest); break;
            case 275: ProtoBuf.ProtoWriter.WriteInt32(275, dest); break;
            // 301–310 are accepted, and then the list jumps to 312. A protocol of 311 matches
            // nothing and reaches ThrowEnumException, even though its neighbours on both sides are
            // valid.
            case 301: ProtoBuf.ProtoWriter.WriteInt32(301, dest); break;
            case 302: ProtoBuf.ProtoWriter.WriteInt32(302, dest); break;
            case 303: ProtoBuf.ProtoWriter.WriteInt32(303, dest); break;
            case 304: ProtoBuf.ProtoWriter.WriteInt32(304, dest); break;
            case 305: ProtoBuf.ProtoWriter.WriteInt32(305, dest); break;
            case 306: ProtoBuf.ProtoWriter.WriteInt32(306, dest); break;
            case 307: ProtoBuf.ProtoWriter.WriteInt32(307, dest); break;
            case 308: ProtoBuf.ProtoWriter.WriteInt32(308, dest); break;
            case 309: ProtoBuf.ProtoWriter.WriteInt32(309, dest); break;
            case 310: ProtoBuf.ProtoWriter.WriteInt32(310, dest); break;
            // Resumes at 312 after the 311 gap. 312–319 are all accepted, but 320 is not: the next
            // label is 321.
            case 312: ProtoBuf.ProtoWriter.WriteInt32(312, dest); break;
            case 313: ProtoBuf.ProtoWriter.WriteInt32(313, dest); break;
            case 314: ProtoBuf.ProtoWriter.WriteInt32(314, dest); break;
            case 315: ProtoBuf.ProtoWriter.WriteInt32(315, dest); break;
            case 316: ProtoBuf.ProtoWriter.WriteInt32(316, dest); break;
            case 317: ProtoBuf.ProtoWriter.WriteInt32(317, dest); break;
            case 318: ProtoBuf.ProtoWriter.WriteInt32(318, dest); break;
            case 319: ProtoBuf.ProtoWriter.WriteInt32(319, dest); break;
            // 321–323 and then 331–339 are the next accepted runs. Values 324–330 appear nowhere
            // in the list and take the default branch.
            case 321: ProtoBuf.ProtoWriter.WriteInt32(321, dest); break;
            case 322: ProtoBuf.ProtoWriter.WriteInt32(322, dest); break;
            case 323: ProtoBuf.ProtoWriter.WriteInt32(323, dest); break;
            case 331: ProtoBuf.ProtoWriter.WriteInt32(331, dest); break;
            case 332: ProtoBuf.ProtoWriter.WriteInt32(332, dest); break;
            case 333: ProtoBuf.ProtoWriter.WriteInt32(333, dest); break;
            case 334: ProtoBuf.ProtoWriter.WriteInt32(334, dest); break;
            case 335: ProtoBuf.ProtoWriter.WriteInt32(335, dest); break;
            case 336: ProtoBuf.ProtoWriter.WriteInt32(336, dest); break;
            case 337: ProtoBuf.ProtoWriter.WriteInt32(337, dest); break;
            case 338: ProtoBuf.ProtoWriter.WriteInt32(338, dest); break;
            case 339: ProtoBuf.ProtoWriter.WriteInt32(339, dest); break;
            // 551 and 552 are the only accepted values in the 500s, and each has a sub-message
            // field below.
            case 551: ProtoBuf.ProtoWriter.WriteInt32(551, dest); break;
            case 552: ProtoBuf.ProtoWriter.WriteInt32(552, dest); break;
            // 611–613 form their own group. All three also have sub-message fields, in the same
            // order as these labels.
            case 611: ProtoBuf.ProtoWriter.WriteInt32(611, dest); break;
            case 612: ProtoBuf.ProtoWriter.WriteInt32(612, dest); break;
            case 613: ProtoBuf.ProtoWriter.WriteInt32(613, dest); break;
            // 621–624 are all accepted and each has a matching field below.
            case 621: ProtoBuf.ProtoWriter.WriteInt32(621, dest); break;
            case 622: ProtoBuf.ProtoWriter.WriteInt32(622, dest); break;
            case 623: ProtoBuf.ProtoWriter.WriteInt32(623, dest); break;
            case 624: ProtoBuf.ProtoWriter.WriteInt32(624, dest); break;
            // 631 and 632 form a two-value group, both with fields.
            case 631: ProtoBuf.ProtoWriter.WriteInt32(631, dest); break;
            case 632: ProtoBuf.ProtoWriter.WriteInt32(632, dest); break;
            // 641–648 are accepted as a full run, but 646 and 647 have no sub-message field. Those
            // two protocol values produce only the common fields 1 to 3 plus whatever else is
            // non-null.
            case 641: ProtoBuf.ProtoWriter.WriteInt32(641, dest); break;
            case 642: ProtoBuf.ProtoWriter.WriteInt32(642, dest); break;
            case 643: ProtoBuf.ProtoWriter.WriteInt32(643, dest); break;
            case 644: ProtoBuf.ProtoWriter.WriteInt32(644, dest); break;
            case 645: ProtoBuf.ProtoWriter.WriteInt32(645, dest); break;
            case 646: ProtoBuf.ProtoWriter.WriteInt32(646, dest); break;
            case 647: ProtoBuf.ProtoWriter.WriteInt32(647, dest); break;
            case 648: ProtoBuf.ProtoWriter.WriteInt32(648, dest); break;
            // 651 and 652 are accepted; both have fields.
            case 651: ProtoBuf.ProtoWriter.WriteInt32(651, dest); break;
            case 652: ProtoBuf.ProtoWriter.WriteInt32(652, dest); break;
            // 661–663 are accepted; only 661 and 662 have fields.
            case 661: ProtoBuf.ProtoWriter.WriteInt32(661, dest); break;
            case 662: ProtoBuf.ProtoWriter.WriteInt32(662, dest); break;
            case 663: ProtoBuf.ProtoWriter.WriteInt32(663, dest); break;
            // 671–678 are all accepted. Sub-message fields exist only for 671, 672, 674 and 678.
            case 671: ProtoBuf.ProtoWriter.WriteInt32(671, dest); break;
            case 672: ProtoBuf.ProtoWriter.WriteInt32(672, dest); break;
            case 673: ProtoBuf.ProtoWriter.WriteInt32(673, dest); break;
            case 674: ProtoBuf.ProtoWriter.WriteInt32(674, dest); break;
            case 675: ProtoBuf.ProtoWriter.WriteInt32(675, dest); break;
            case 676: ProtoBuf.ProtoWriter.WriteInt32(676, dest); break;
            case 677: ProtoBuf.ProtoWriter.WriteInt32(677, dest); break;
            case 678: ProtoBuf.ProtoWriter.WriteInt32(678, dest); break;
            // The 800s start with 811–815, where only 811 and 815 have sub-message fields. The
            // 800s are split into groups that are not listed in order: 811–815, 821–839, 851–858,
            // 861–863, then 841–847.
            case 811: ProtoBuf.ProtoWriter.WriteInt32(811, dest); break;
            case 812: ProtoBuf.ProtoWriter.WriteInt32(812, dest); break;
            case 813: ProtoBuf.ProtoWriter.WriteInt32(813, dest); break;
            case 814: ProtoBuf.ProtoWriter.WriteInt32(814, dest); break;
            case 815: ProtoBuf.ProtoWriter.WriteInt32(815, dest); break;
            // 821–839 is the longest unbroken run in the list. Sub-message fields cover 821–832,
            // 834, 837 and 838.
            case 821: ProtoBuf.ProtoWriter.WriteInt32(821, dest); break;
            case 822: ProtoBuf.ProtoWriter.WriteInt32(822, dest); break;
            case 823: ProtoBuf.ProtoWriter.WriteInt32(823, dest); break;
            case 824: ProtoBuf.ProtoWriter.WriteInt32(824, dest); break;
            case 825: ProtoBuf.ProtoWriter.WriteInt32(825, dest); break;
            case 826: ProtoBuf.ProtoWriter.WriteInt32(826, dest); break;
            case 827: ProtoBuf.ProtoWriter.WriteInt32(827, dest); break;
            case 828: ProtoBuf.ProtoWriter.WriteInt32(828, dest); break;
            case 829: ProtoBuf.ProtoWriter.WriteInt32(829, dest); break;
            case 830: ProtoBuf.ProtoWriter.WriteInt32(830, dest); break;
            case 831: ProtoBuf.ProtoWriter.WriteInt32(831, dest); break;
            case 832: ProtoBuf.ProtoWriter.WriteInt32(832, dest); break;
            case 833: ProtoBuf.ProtoWriter.WriteInt32(833, dest); break;
            case 834: ProtoBuf.ProtoWriter.WriteInt32(834, dest); break;
            case 835: ProtoBuf.ProtoWriter.WriteInt32(835, dest); break;
            case 836: ProtoBuf.ProtoWriter.WriteInt32(836, dest); break;
            case 837: ProtoBuf.ProtoWriter.WriteInt32(837, dest); break;
            case 838: ProtoBuf.ProtoWriter.WriteInt32(838, dest); break;
            case 839: ProtoBuf.ProtoWriter.WriteInt32(839, dest); break;
            // 851–858 are accepted; among them only 856 and 858 have fields below.
            case 851: ProtoBuf.ProtoWriter.WriteInt32(851, dest); break;
            case 852: ProtoBuf.ProtoWriter.WriteInt32(852, dest); break;
            case 853: ProtoBuf.ProtoWriter.WriteInt32(853, dest); break;
            case 854: ProtoBuf.ProtoWriter.WriteInt32(854, dest); break;
            case 855: ProtoBuf.ProtoWriter.WriteInt32(855, dest); break;
            case 856: ProtoBuf.ProtoWriter.WriteInt32(856, dest); break;
            case 857: ProtoBuf.ProtoWriter.WriteInt32(857, dest); break;
            case 858: ProtoBuf.ProtoWriter.WriteInt32(858, dest); break;
            // 861–863 are accepted, and each has a field.
            case 861: ProtoBuf.ProtoWriter.WriteInt32(861, dest); break;
            case 862: ProtoBuf.ProtoWriter.WriteInt32(862, dest); break;
            case 863: ProtoBuf.ProtoWriter.WriteInt32(863, dest); break;
            // 841–847 appear here, after 863, although in field order below they come before 851.
            // Within this group, only 841, 842 and 844 have fields.
            case 841: ProtoBuf.ProtoWriter.WriteInt32(841, dest); break;
            case 842: ProtoBuf.ProtoWriter.WriteInt32(842, dest); break;
            case 843: ProtoBuf.ProtoWriter.WriteInt32(843, dest); break;
            case 844: ProtoBuf.ProtoWriter.WriteInt32(844, dest); break;
            case 845: ProtoBuf.ProtoWriter.WriteInt32(845, dest); break;
            case 846: ProtoBuf.ProtoWriter.WriteInt32(846, dest); break;
            case 847: ProtoBuf.ProtoWriter.WriteInt32(847, dest); break;
            // 601–605 are listed after the 800s, another sign that the list is grouped rather than
            // sorted. Only 601 and 602 have fields below.
            case 601: ProtoBuf.ProtoWriter.WriteInt32(601, dest); break;
            case 602: ProtoBuf.ProtoWriter.WriteInt32(602, dest); break;
            case 603: ProtoBuf.ProtoWriter.WriteInt32(603, dest); break;
            case 604: ProtoBuf.ProtoWriter.WriteInt32(604, dest); break;
            case 605: ProtoBuf.ProtoWriter.WriteInt32(605, dest); break;
            // 681–686 are accepted; fields exist for 681, 682 and 685.
            case 681: ProtoBuf.ProtoWriter.WriteInt32(681, dest); break;
            case 682: ProtoBuf.ProtoWriter.WriteInt32(682, dest); break;
            case 683: ProtoBuf.ProtoWriter.WriteInt32(683, dest); break;
            case 684: ProtoBuf.ProtoWriter.WriteInt32(684, dest); break;
            case 685: ProtoBuf.ProtoWriter.WriteInt32(685, dest); break;
            case 686: ProtoBuf.ProtoWriter.WriteInt32(686, dest); break;
            // 691–696 are accepted; fields exist for 691, 692, 693, 695 and 696, leaving 694
            // without one.
            case 691: ProtoBuf.ProtoWriter.WriteInt32(691, dest); break;
            case 692: ProtoBuf.ProtoWriter.WriteInt32(692, dest); break;
            case 693: ProtoBuf.ProtoWriter.WriteInt32(693, dest); break;
            case 694: ProtoBuf.ProtoWriter.WriteInt32(694, dest); break;
            case 695: ProtoBuf.ProtoWriter.WriteInt32(695, dest); break;
            case 696: ProtoBuf.ProtoWriter.WriteInt32(696, dest); break;
            // The list closes with 471–473, 431–435 and 421–423, in descending group order. As
            // everywhere in the switch, the number written is the number matched.
            case 471: ProtoBuf.ProtoWriter.WriteInt32(471, dest); break;
            case 472: ProtoBuf.ProtoWriter.WriteInt32(472, dest); break;
            case 473: ProtoBuf.ProtoWriter.WriteInt32(473, dest); break;
            // 431–435 are accepted; only 432 and 433 have sub-message fields.
            case 431: ProtoBuf.ProtoWriter.WriteInt32(431, dest); break;
            case 432: ProtoBuf.ProtoWriter.WriteInt32(432, dest); break;
            case 433: ProtoBuf.ProtoWriter.WriteInt32(433, dest); break;
            case 434: ProtoBuf.ProtoWriter.WriteInt32(434, dest); break;
            case 435: ProtoBuf.ProtoWriter.WriteInt32(435, dest); break;
            // 421–423 are accepted; 422 and 423 have fields and 421 does not.
            case 421: ProtoBuf.ProtoWriter.WriteInt32(421, dest); break;
            case 422: ProtoBuf.ProtoWriter.WriteInt32(422, dest); break;
            case 423: ProtoBuf.ProtoWriter.WriteInt32(423, dest); break;
            // Every value not listed takes this branch. That includes 0 and gaps such as 311, 320
            // or 903. protobuf-net's ThrowEnumException receives the writer and the original enum
            // value and raises an exception. The field 1 header is already in dest with no value
            // after it, so the partly written output cannot be treated as a message.
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.protocol); break;
        }
        // Field 2 is written on every call, with no skipping of a default value. A serial of 0
        // still costs two bytes: the key 0x10, which is (2 << 3) | 0, and then 0x00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // WriteInt32 under a Variant header uses plain int32 varint encoding. Non-negative serials
        // take one to five bytes: 5 gives 0x05 and 300 gives AC 02. A negative serial is
        // sign-extended to 64 bits and always takes ten bytes: -1 gives nine 0xFF bytes and then
        // 0x01.
        ProtoBuf.ProtoWriter.WriteInt32(obj.serial, dest);
        // A null session_id contributes nothing, not even a header. An empty but non-null array is
        // still written as the key 0x1A, which is (3 << 3) | 2, followed by a zero length byte.
        // Null and empty therefore remain distinguishable on the wire.
        if (obj.session_id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // WriteBytes emits a varint length followed by the raw bytes. A 16-byte id, for
            // example, costs 1 key byte + 1 length byte + 16 data bytes = 18 bytes.
            ProtoBuf.ProtoWriter.WriteBytes(obj.session_id, dest);
        }
        // Every remaining block follows one five-step shape: a null check, a String header
        // (length-delimited, wire type 2), StartSubItem, the Write overload for the member's type,
        // and EndSubItem. A null member adds no bytes. A non-null member is always emitted, and if
        // its own Write produces nothing, the field still appears with length zero.
        if (obj.check_version != null)
        {
            // Field numbers 16 and above need two key bytes. For 101 the key is (101 << 3) | 2 =
            // 810, encoded as AA 06 (810 = 6 × 128 + 42, and 42 | 0x80 = 0xAA). All sub-message
            // fields here lie between 101 and 914. Two varint bytes cover keys below 16384, that
            // is fields up to 2047, so every sub-message key in this method is exactly two bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(101, WireType.String, dest);
            // StartSubItem receives the object about to be written and returns the token that
            // identifies this open sub-item. The token is local to this if-block, so every block
            // has its own, and none can reach another block's EndSubItem.
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.check_version, dest);
            // Overload resolution picks the Write whose parameter matches the declared type of
            // check_version. Its bytes must land between StartSubItem and EndSubItem so that they
            // are counted in the length prefix of field 101.
            Write(obj.check_version, dest);
            // Every StartSubItem in this method is closed by exactly one EndSubItem in the same
            // block, before the next header is written. Sub-items therefore never overlap or nest
            // inside one another at this level.
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Protocol 102 is accepted above but has no field here; after field 101 the next one
        // written is 103. Its key is 826, encoded as BA 06.
        if (obj.login_user != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(103, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.login_user, dest);
            Write(obj.login_user, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // login_user and register_user are checked independently. A Req carrying both gets both
        // written, field 103 then field 104, whose key is C2 06.
        if (obj.register_user != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(104, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.register_user, dest);
            Write(obj.register_user, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // This is the first jump across hundreds, from 104 to 212. The blocks still rise
        // monotonically, which keeps the whole message in ascending field-number order. The key
        // for 212 is 1698 = 13 × 128 + 34, encoded as A2 0D.
        if (obj.get_inventory != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(212, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_inventory, dest);
            Write(obj.get_inventory, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // get_post_item uses field 221, whose key is 1770 = 13 × 128 + 106, encoded as EA 0D.
        if (obj.get_post_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(221, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_post_item, dest);
            Write(obj.get_post_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Field 223, with key FA 0D. The block for 221 is followed directly by this one, since
        // protocol 222 has no sub-message field here.
        if (obj.get_post_choice_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(223, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_post_choice_item, dest);
            Write(obj.get_post_choice_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Field 224 has key 1794 = 14 × 128 + 2, encoded as 82 0E. Here the second key byte rolls
        // over from 0x0D to 0x0E.
        if (obj.get_post_improve_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(224, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_post_improve_item, dest);
            Write(obj.get_post_improve_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // event_login_attend (232, key C2 0E) and event_quest_reward (234, key D2 0E) are written
        // independently. Each depends only on its own null check.
        if (obj.event_login_attend != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(232, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.event_login_attend, dest);
            Write(obj.event_login_attend, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.event_quest_reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(234, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.event_quest_reward, dest);
            Write(obj.event_quest_reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Fields 241, 242 and 243 follow each other, with keys 8A 0F, 92 0F and 9A 0F
        // respectively. Each field number adds 8 to the key.
        if (obj.get_quest_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(241, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_quest_list, dest);
            Write(obj.get_quest_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.quest_reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(242, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.quest_reward, dest);
            Write(obj.quest_reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.access_reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(243, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.access_reward, dest);
            Write(obj.access_reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // collection_reward (252, key E2 0F) and set_collection (253, key EA 0F) close the 200s
        // before the friend group.
        if (obj.collection_reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(252, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.collection_reward, dest);
            Write(obj.collection_reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.set_collection != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(253, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.set_collection, dest);
            Write(obj.set_collection, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The 271–275 blocks are five consecutive fields. Field 271 has key 2170 = 16 × 128 + 122,
        // encoded as FA 10, and field 272 moves to 82 11.
        if (obj.get_friend_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(271, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_friend_list, dest);
            Write(obj.get_friend_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.find_friend_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(272, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.find_friend_name, dest);
            Write(obj.find_friend_name, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.friend_command != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(273, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.friend_command, dest);
            Write(obj.friend_command, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.send_friend_point != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(274, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.send_friend_point, dest);
            Write(obj.send_friend_point, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.get_last_login_update != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(275, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_last_login_update, dest);
            Write(obj.get_last_login_update, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The hero group starts at field 301, with key 2410 = 18 × 128 + 106, encoded as EA 12.
        // The hero_* members from 301 to 307 are each written only when non-null, in field order.
        if (obj.hero_compose != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_compose, dest);
            Write(obj.hero_compose, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_enchant != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(302, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_enchant, dest);
            Write(obj.hero_enchant, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_evolution != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(303, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_evolution, dest);
            Write(obj.hero_evolution, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_remodeling != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(304, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_remodeling, dest);
            Write(obj.hero_remodeling, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_skill_enchant != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(305, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_skill_enchant, dest);
            Write(obj.hero_skill_enchant, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_transcend != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(306, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_transcend, dest);
            Write(obj.hero_transcend, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_wake != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(307, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_wake, dest);
            Write(obj.hero_wake, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // team_setting is field 308, with key 2466 = 19 × 128 + 34, encoded as A2 13.
        if (obj.team_setting != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(308, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.team_setting, dest);
            Write(obj.team_setting, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // delete_team_all at 309 is a separate member from team_setting. Both can be present in
        // the same message and are written in that order.
        if (obj.delete_team_all != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(309, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.delete_team_all, dest);
            Write(obj.delete_team_all, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.remodeling_change != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(310, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.remodeling_change, dest);
            Write(obj.remodeling_change, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Field 312 follows 310 directly; the enum list also has no 311, so the two agree on that
        // gap. The key is C2 13.
        if (obj.transcending_limits != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(312, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.transcending_limits, dest);
            Write(obj.transcending_limits, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.combination_hero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(313, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.combination_hero, dest);
            Write(obj.combination_hero, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // costume_wear is field 315. Protocol 314 is accepted in the switch but has no block here,
        // so 313 is followed directly by 315.
        if (obj.costume_wear != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(315, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.costume_wear, dest);
            Write(obj.costume_wear, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.set_hero_costume != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(316, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.set_hero_costume, dest);
            Write(obj.set_hero_costume, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hero_blason_enchant != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(317, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hero_blason_enchant, dest);
            Write(obj.hero_blason_enchant, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.spare_char_setting != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(318, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.spare_char_setting, dest);
            Write(obj.spare_char_setting, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.denied_char_setting != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(319, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.denied_char_setting, dest);
            Write(obj.denied_char_setting, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // item_lock at 321 (key 8A 14) starts the 321–323 group, which is written in the same
        // order as the matching protocol labels.
        if (obj.item_lock != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(321, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.item_lock, dest);
            Write(obj.item_lock, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.sell_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(322, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.sell_item, dest);
            Write(obj.sell_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.character_decomposition != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(323, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.character_decomposition, dest);
            Write(obj.character_decomposition, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Fields 331–339 are nine consecutive blocks. Field 331's key is 2650 = 20 × 128 + 90,
        // encoded as DA 14.
        if (obj.equip_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(331, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.equip_item, dest);
            Write(obj.equip_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.enchant_equip_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(332, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.enchant_equip_item, dest);
            Write(obj.enchant_equip_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.equip_enchant_main != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(333, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.equip_enchant_main, dest);
            Write(obj.equip_enchant_main, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.equip_option_change != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(334, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.equip_option_change, dest);
            Write(obj.equip_option_change, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.evolution_equip_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(335, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.evolution_equip_item, dest);
            Write(obj.evolution_equip_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.upgrade_soul_weapon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(336, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.upgrade_soul_weapon, dest);
            Write(obj.upgrade_soul_weapon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.compose_soul_weapon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(337, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.compose_soul_weapon, dest);
            Write(obj.compose_soul_weapon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.convert_hero_stone != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(338, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.convert_hero_stone, dest);
            Write(obj.convert_hero_stone, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // equip_item_all_release is field 339, with key 2714 = 21 × 128 + 26, encoded as 9A 15. It
        // is the last field of the 300s.
        if (obj.equip_item_all_release != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(339, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.equip_item_all_release, dest);
            Write(obj.equip_item_all_release, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The 400s open with field 401, whose key is 3210 = 25 × 128 + 10, encoded as 8A 19.
        if (obj.find_account_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(401, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.find_account_info, dest);
            Write(obj.find_account_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.visit_user != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(402, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.visit_user, dest);
            Write(obj.visit_user, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.profile_memo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(403, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.profile_memo, dest);
            Write(obj.profile_memo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.get_profile_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(404, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_profile_info, dest);
            Write(obj.get_profile_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.hall_of_fame != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(405, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.hall_of_fame, dest);
            Write(obj.hall_of_fame, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.account_link != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(406, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.account_link, dest);
            Write(obj.account_link, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.with_draw_user != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(407, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.with_draw_user, dest);
            Write(obj.with_draw_user, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.cancel_with_draw_user != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(408, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.cancel_with_draw_user, dest);
            Write(obj.cancel_with_draw_user, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // change_nick_name is field 410; the previous block is 408. Protocol 409 is accepted above
        // but has no sub-message field.
        if (obj.change_nick_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(410, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.change_nick_name, dest);
            Write(obj.change_nick_name, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.add_player_skill != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(411, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.add_player_skill, dest);
            Write(obj.add_player_skill, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.change_player_skill != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(412, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.change_player_skill, dest);
            Write(obj.change_player_skill, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.inven_extend != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(413, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.inven_extend, dest);
            Write(obj.inven_extend, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // playerskill_enhance is field 414, with key 3314 = 25 × 128 + 114, encoded as F2 19. It
        // ends the 401–414 range.
        if (obj.playerskill_enhance != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(414, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.playerskill_enhance, dest);
            Write(obj.playerskill_enhance, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // event_stage_start (422) and event_stage_end (423) are separate optional members. Both
        // are written if both are non-null. Field 422 has key B2 1A.
        if (obj.event_stage_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(422, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.event_stage_start, dest);
            Write(obj.event_stage_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.event_stage_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(423, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.event_stage_end, dest);
            Write(obj.event_stage_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // worldboss_combat_start is field 432, with key 3458 = 27 × 128 + 2, encoded as 82 1B. The
        // end member, 433, follows it.
        if (obj.worldboss_combat_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(432, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.worldboss_combat_start, dest);
            Write(obj.worldboss_combat_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.worldboss_combat_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(433, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.worldboss_combat_end, dest);
            Write(obj.worldboss_combat_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // adventure_start is field 471, with key 3770 = 29 × 128 + 58, encoded as BA 1D. In the
        // switch, 471 is listed late, but here it falls in numeric order after 433.
        if (obj.adventure_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(471, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.adventure_start, dest);
            Write(obj.adventure_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.adventure_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(472, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.adventure_end, dest);
            Write(obj.adventure_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // use_coupon is field 551, with key 4410 = 34 × 128 + 58, encoded as BA 22. The 500s hold
        // only this member and use_friend_summon.
        if (obj.use_coupon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(551, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.use_coupon, dest);
            Write(obj.use_coupon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.use_friend_summon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(552, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.use_friend_summon, dest);
            Write(obj.use_friend_summon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // stamina_battle_start is field 601, with key 4810 = 37 × 128 + 74, encoded as CA 25. It
        // is written before the 611 tutorial block, even though the switch lists 601 much later.
        if (obj.stamina_battle_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(601, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.stamina_battle_start, dest);
            Write(obj.stamina_battle_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.stamina_battle_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(602, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.stamina_battle_end, dest);
            Write(obj.stamina_battle_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The tutorial members 611–613 start at key 9A 26 (4890 = 38 × 128 + 26).
        if (obj.tutorial_stage_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(611, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.tutorial_stage_start, dest);
            Write(obj.tutorial_stage_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.tutorial_stage_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(612, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.tutorial_stage_end, dest);
            Write(obj.tutorial_stage_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.set_tutorial_lv != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(613, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.set_tutorial_lv, dest);
            Write(obj.set_tutorial_lv, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The story members 621–624 start at key EA 26 (4970 = 38 × 128 + 106).
        if (obj.start_story_stage != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(621, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.start_story_stage, dest);
            Write(obj.start_story_stage, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.end_story_stage != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(622, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.end_story_stage, dest);
            Write(obj.end_story_stage, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.clear_stage_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(623, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.clear_stage_list, dest);
            Write(obj.clear_stage_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.story_star_reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(624, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.story_star_reward, dest);
            Write(obj.story_star_reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // start_daily_dungeon is field 631, with key BA 27.
        if (obj.start_daily_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(631, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.start_daily_dungeon, dest);
            Write(obj.start_daily_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.end_daily_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(632, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.end_daily_dungeon, dest);
            Write(obj.end_daily_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // start_wave_dungeon is field 641, with key 5130 = 40 × 128 + 10, encoded as 8A 28.
        if (obj.start_wave_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(641, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.start_wave_dungeon, dest);
            Write(obj.start_wave_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.end_wave_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(642, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.end_wave_dungeon, dest);
            Write(obj.end_wave_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.wake_change != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(643, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.wake_change, dest);
            Write(obj.wake_change, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.wave_dungeon_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(644, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.wave_dungeon_info, dest);
            Write(obj.wave_dungeon_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.wave_dungeon_save != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(645, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.wave_dungeon_save, dest);
            Write(obj.wave_dungeon_save, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // wave_ranking_list is field 648, with key C2 28. Protocols 646 and 647 are accepted but
        // have no blocks, so 645 is followed directly by 648.
        if (obj.wave_ranking_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(648, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.wave_ranking_list, dest);
            Write(obj.wave_ranking_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // start_tower_dungeon is field 651, with key 5210 = 40 × 128 + 90, encoded as DA 28.
        if (obj.start_tower_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(651, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.start_tower_dungeon, dest);
            Write(obj.start_tower_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.end_tower_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(652, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.end_tower_dungeon, dest);
            Write(obj.end_tower_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // start_secret_dungeon is field 661, with key 5290 = 41 × 128 + 42, encoded as AA 29.
        if (obj.start_secret_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(661, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.start_secret_dungeon, dest);
            Write(obj.start_secret_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.end_secret_dungeon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(662, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.end_secret_dungeon, dest);
            Write(obj.end_secret_dungeon, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // start_pvp is field 671, with key 5370 = 41 × 128 + 122, encoded as FA 29. The pvp
        // members in this group are 671, 672, 674 and 678.
        if (obj.start_pvp != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(671, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.start_pvp, dest);
            Write(obj.start_pvp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.end_pvp != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(672, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.end_pvp, dest);
            Write(obj.end_pvp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // get_pvp_list is field 674; the previous block is 672, and protocol 673 has no field.
        if (obj.get_pvp_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(674, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.get_pvp_list, dest);
            Write(obj.get_pvp_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // friend_ship_fight is field 678, with key 5426 = 42 × 128 + 50, encoded as B2 2A.
        if (obj.friend_ship_fight != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(678, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.friend_ship_fight, dest);
            Write(obj.friend_ship_fight, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // ferocious_battlefield_start is field 681, with key 5450 = 42 × 128 + 74, encoded as CA
        // 2A.
        if (obj.ferocious_battlefield_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(681, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ferocious_battlefield_start, dest);
            Write(obj.ferocious_battlefield_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.ferocious_battlefield_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(682, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ferocious_battlefield_end, dest);
            Write(obj.ferocious_battlefield_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // ferocious_battlefield_ticket is field 685. Blocks 683 and 684 do not exist here, so this
        // block follows the 682 block.
        if (obj.ferocious_battlefield_ticket != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(685, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ferocious_battlefield_ticket, dest);
            Write(obj.ferocious_battlefield_ticket, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // power_warfare_combat_start is field 691, with key 5530 = 43 × 128 + 26, encoded as 9A
        // 2B.
        if (obj.power_warfare_combat_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(691, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.power_warfare_combat_start, dest);
            Write(obj.power_warfare_combat_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.power_warfare_combat_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(692, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.power_warfare_combat_end, dest);
            Write(obj.power_warfare_combat_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.choice_of_power_warfare != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(693, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.choice_of_power_warfare, dest);
            Write(obj.choice_of_power_warfare, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.power_warfare_rank != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(695, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.power_warfare_rank, dest);
            Write(obj.power_warfare_rank, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // power_warfare_zone_info is field 696, with key C2 2B, and it closes the 600s. Field 694
        // is skipped between 693 and 695.
        if (obj.power_warfare_zone_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(696, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.power_warfare_zone_info, dest);
            Write(obj.power_warfare_zone_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The guild members start at field 811, whose key is 6490 = 50 × 128 + 90, encoded as DA
        // 32. Nothing is written between 696 and 811.
        if (obj.create_guild != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(811, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.create_guild, dest);
            Write(obj.create_guild, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // find_guild_info is field 815; fields 812–814 have no blocks.
        if (obj.find_guild_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(815, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.find_guild_info, dest);
            Write(obj.find_guild_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // guild_accept at 821 (key 6570 = 51 × 128 + 42, encoded as AA 33) begins the twelve
        // consecutive guild fields 821–832.
        if (obj.guild_accept != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(821, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_accept, dest);
            Write(obj.guild_accept, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_attend != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(822, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_attend, dest);
            Write(obj.guild_attend, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_change_grade != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(823, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_change_grade, dest);
            Write(obj.guild_change_grade, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_detail_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(824, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_detail_info, dest);
            Write(obj.guild_detail_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_edit_join_option != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(825, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_edit_join_option, dest);
            Write(obj.guild_edit_join_option, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_emblem_change != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(826, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_emblem_change, dest);
            Write(obj.guild_emblem_change, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_join != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(827, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_join, dest);
            Write(obj.guild_join, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(828, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_list, dest);
            Write(obj.guild_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_master_change != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(829, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_master_change, dest);
            Write(obj.guild_master_change, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_msg_edit != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(830, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_msg_edit, dest);
            Write(obj.guild_msg_edit, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_name_change != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(831, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_name_change, dest);
            Write(obj.guild_name_change, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // guild_name_check is field 832, with key 6658 = 52 × 128 + 2, encoded as 82 34.
        if (obj.guild_name_check != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(832, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_name_check, dest);
            Write(obj.guild_name_check, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // guild_notify_edit is field 834; 833 is skipped. Then 837 follows, skipping 835 and 836.
        if (obj.guild_notify_edit != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(834, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_notify_edit, dest);
            Write(obj.guild_notify_edit, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_member_kick != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(837, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_member_kick, dest);
            Write(obj.guild_member_kick, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_member_msg_edit != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(838, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_member_msg_edit, dest);
            Write(obj.guild_member_msg_edit, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // guild_raid_start is field 841, with key 6730 = 52 × 128 + 74, encoded as CA 34. Here it
        // sits in numeric order after 838, while the switch lists 841–847 after 863.
        if (obj.guild_raid_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(841, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_raid_start, dest);
            Write(obj.guild_raid_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_raid_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(842, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_raid_end, dest);
            Write(obj.guild_raid_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_raid_hero_add != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(844, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_raid_hero_add, dest);
            Write(obj.guild_raid_hero_add, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // guild_battle_daily_log is field 856, with key 6850 = 53 × 128 + 66, encoded as C2 35. It
        // is the first written field of the 850s.
        if (obj.guild_battle_daily_log != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(856, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_battle_daily_log, dest);
            Write(obj.guild_battle_daily_log, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.save_guild_battle_position != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(858, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.save_guild_battle_position, dest);
            Write(obj.save_guild_battle_position, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Fields 861, 862 and 863 follow in order, with keys EA 35, F2 35 and FA 35.
        if (obj.guild_battle_member_combat_start != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(861, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_battle_member_combat_start, dest);
            Write(obj.guild_battle_member_combat_start, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_battle_member_combat_end != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(862, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_battle_member_combat_end, dest);
            Write(obj.guild_battle_member_combat_end, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.guild_battle_member_combat_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(863, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.guild_battle_member_combat_info, dest);
            Write(obj.guild_battle_member_combat_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // buy_shop is field 901, with key 7210 = 56 × 128 + 42, encoded as AA 38. It opens the
        // shop and purchase fields at the end of the message.
        if (obj.buy_shop != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(901, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.buy_shop, dest);
            Write(obj.buy_shop, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // reward_package_item is field 906, with key D2 38. Fields 902–905 have no blocks.
        if (obj.reward_package_item != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(906, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.reward_package_item, dest);
            Write(obj.reward_package_item, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.package_shop_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(907, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.package_shop_list, dest);
            Write(obj.package_shop_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.package_take_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(908, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.package_take_list, dest);
            Write(obj.package_take_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // purchase_list is field 911, with key 7290 = 56 × 128 + 122, encoded as FA 38.
        if (obj.purchase_list != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(911, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.purchase_list, dest);
            Write(obj.purchase_list, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // purchase_make is field 912, with key 7298 = 57 × 128 + 2, encoded as 82 39. Here the
        // second key byte rolls over to 0x39.
        if (obj.purchase_make != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(912, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.purchase_make, dest);
            Write(obj.purchase_make, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.purchase_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(913, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.purchase_info, dest);
            Write(obj.purchase_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // purchase_take is field 914, with key 7314 = 57 × 128 + 18, encoded as 92 39. It is the
        // highest field number this method writes.
        if (obj.purchase_take != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(914, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.purchase_take, dest);
            Write(obj.purchase_take, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Runs after every known field, so any extension data that obj holds is placed after field
        // 914 rather than mixed in with the known fields. The call takes an IExtensible argument,
        // so noblesse.Req has to implement it for this line to compile. When obj holds no
        // extension data, no further bytes are added.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
