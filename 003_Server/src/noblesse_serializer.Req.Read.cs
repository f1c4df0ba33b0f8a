public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a noblesse.Req from the reader's current message. Each pass of the loop
    /// reads one field header and dispatches on its field number: field 1 goes through an explicit
    /// wire-to-enum table, field 2 is an int, field 3 is bytes, and the remaining cases are nested
    /// request messages with their own Read overloads. A caller may pass an existing instance to
    /// merge into it; fields absent from the stream keep their old values. The instance is created
    /// only when needed, and the method never returns null.
    /// </summary>
    static noblesse.Req Read(noblesse.Req instance, ProtoBuf.ProtoReader source)
    {
        // Scratch slot for the decoded protocol name. Every wire value the table below accepts
        // writes into it before it is stored, so its default initial value is never what gets
        // assigned.
        noblesse.Protocol.name tmp = default(noblesse.Protocol.name);
        // Holds the number from the current field header; it selects a branch of the switch below.
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the stream or at the end of the current
        // sub-item, which ends the loop. Fields may arrive in any order and any number of times,
        // and each one is handled as it comes.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Shared by field 1, where it holds the raw enum number, and by field 2, where it
            // holds serial. No value is carried from one iteration to the next.
            int value;
            // Each case consumes exactly the payload of the field it matched. A case that left
            // bytes unread would make the next ReadFieldHeader decode payload bytes as a header.
            switch (fieldNumber)
            {
                // Field 1 carries the protocol selector as a 32-bit integer. The integer is
                // translated through an explicit table and not cast, so only the listed wire
                // values are accepted.
                case 1:
                    // Every case repeats this lazy creation. An empty message therefore allocates
                    // nothing until the final check, and a caller-supplied instance is reused
                    // instead of being replaced.
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        // Registers the freshly created root with the reader right after
                        // construction, before any of its fields are read, which protobuf-net uses
                        // to keep track of objects made during deserialization.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // ReadInt32 decodes the value according to the field's wire type. For example,
                    // varint bytes 0x65 give 101, which the table maps to CHECK_VERSION.
                    value = source.ReadInt32();
                    // Lookup table from wire numbers to named protocol values. Wire numbers are
                    // grouped by hundreds, but the cases are not sorted. A C# switch matches on
                    // value, so case order has no effect on the result.
                    switch (value)
                    {
                        // Wire value 100 becomes NONE. No message case for field 100 exists
                        // further down, so this value names a protocol without any payload
                        // property.
                        case 100:
                            tmp = noblesse.Protocol.name.NONE;
                            break;
                        // Wire value 101 becomes CHECK_VERSION. Field number 101 in the outer
                        // switch carries the check_version sub-message, which is the same number
                        // used at a different level.
                        case 101:
                            tmp = noblesse.Protocol.name.CHECK_VERSION;
                            break;
                        // Wire value 102 becomes CHECK_UPDATE. The outer switch has no field-102
                        // case, so a field numbered 102 is kept as extension data instead of a
                        // typed property.
                        case 102:
                            tmp = noblesse.Protocol.name.CHECK_UPDATE;
                            break;
                        // Wire value 103 becomes LOGIN_USER, matching the outer field 103 that
                        // fills login_user.
                        case 103:
                            tmp = noblesse.Protocol.name.LOGIN_USER;
                            break;
                        // Wire value 104 becomes REGISTER_USER, the same number as the outer field
                        // that fills register_user.
                        case 104:
                            tmp = noblesse.Protocol.name.REGISTER_USER;
                            break;
                        // Wire value 211 becomes GET_USER_INFO. No typed field 211 is read below,
                        // so that field number falls to the extension-data branch.
                        case 211:
                            tmp = noblesse.Protocol.name.GET_USER_INFO;
                            break;
                        // Wire value 212 becomes GET_INVENTORY. Field 212 in the outer switch
                        // fills get_inventory.
                        case 212:
                            tmp = noblesse.Protocol.name.GET_INVENTORY;
                            break;
                        // Wire value 213 becomes GET_TEAM_LIST. The outer switch has no case for
                        // 213.
                        case 213:
                            tmp = noblesse.Protocol.name.GET_TEAM_LIST;
                            break;
                        // Wire value 214 becomes COSTUME_INFO. Field 214 is not handled as a typed
                        // sub-message.
                        case 214:
                            tmp = noblesse.Protocol.name.COSTUME_INFO;
                            break;
                        // Wire value 215 becomes DATA_HERO. The 215–218 block has no matching
                        // outer field cases.
                        case 215:
                            tmp = noblesse.Protocol.name.DATA_HERO;
                            break;
                        // Wire value 216 becomes DATA_BLOODSTONE. There is no typed field 216
                        // below.
                        case 216:
                            tmp = noblesse.Protocol.name.DATA_BLOODSTONE;
                            break;
                        // Wire value 217 becomes DATA_SOULWEAPON. There is no typed field 217
                        // below.
                        case 217:
                            tmp = noblesse.Protocol.name.DATA_SOULWEAPON;
                            break;
                        // Wire value 218 becomes DATA_PLAYERSKILL. A field numbered 218 would go
                        // to extension data.
                        case 218:
                            tmp = noblesse.Protocol.name.DATA_PLAYERSKILL;
                            break;
                        // Wire value 911 becomes PURCHASE_LIST. The 91x block appears before the
                        // 90x block here, which is harmless because case order does not matter.
                        // Field 911 fills purchase_list.
                        case 911:
                            tmp = noblesse.Protocol.name.PURCHASE_LIST;
                            break;
                        // Wire value 912 becomes PURCHASE_MAKE, matching the outer field 912 that
                        // fills purchase_make.
                        case 912:
                            tmp = noblesse.Protocol.name.PURCHASE_MAKE;
                            break;
                        // Wire value 913 becomes PURCHASE_INFO, matching the outer field 913 that
                        // fills purchase_info.
                        case 913:
                            tmp = noblesse.Protocol.name.PURCHASE_INFO;
                            break;
                        // Wire value 914 becomes PURCHASE_TAKE, the highest number in the table.
                        // Field 914 fills purchase_take.
                        case 914:
                            tmp = noblesse.Protocol.name.PURCHASE_TAKE;
                            break;
                        // Wire value 901 becomes BUY_SHOP. Outer field 901 fills buy_shop.
                        case 901:
                            tmp = noblesse.Protocol.name.BUY_SHOP;
                            break;
                        // Wire value 902 becomes GET_PACKAGE_INFO. There is no field-902 case.
                        // Numbers 903 to 905 are absent from the table, so for example 903 reaches
                        // the default branch.
                        case 902:
                            tmp = noblesse.Protocol.name.GET_PACKAGE_INFO;
                            break;
                        // Wire value 906 becomes REWARD_PACKAGE_ITEM, matching outer field 906
                        // that fills reward_package_item.
                        case 906:
                            tmp = noblesse.Protocol.name.REWARD_PACKAGE_ITEM;
                            break;
                        // Wire value 907 becomes PACKAGE_SHOP_LIST. Field 907 fills
                        // package_shop_list.
                        case 907:
                            tmp = noblesse.Protocol.name.PACKAGE_SHOP_LIST;
                            break;
                        // Wire value 908 becomes PACKAGE_TAKE_LIST. Field 908 fills
                        // package_take_list. Numbers 909 and 910 are not in the table.
                        case 908:
                            tmp = noblesse.Protocol.name.PACKAGE_TAKE_LIST;
                            break;
                        // Wire value 401 becomes FIND_ACCOUNT_INFO, matching outer field 401 that
                        // fills find_account_info.
                        case 401:
                            tmp = noblesse.Protocol.name.FIND_ACCOUNT_INFO;
                            break;
                        // Wire value 402 becomes VISIT_USER. Field 402 fills visit_user.
                        case 402:
                            tmp = noblesse.Protocol.name.VISIT_USER;
                            break;
                        // Wire value 403 becomes PROFILE_MEMO. Field 403 fills profile_memo.
                        case 403:
                            tmp = noblesse.Protocol.name.PROFILE_MEMO;
                            break;
                        // Wire value 404 becomes GET_PROFILE_INFO. Field 404 fills
                        // get_profile_info.
                        case 404:
                            tmp = noblesse.Protocol.name.GET_PROFILE_INFO;
                            break;
                        // Wire value 405 becomes HALL_OF_FAME. Field 405 fills hall_of_fame.
                        case 405:
                            tmp = noblesse.Protocol.name.HALL_OF_FAME;
                            break;
                        // Wire value 406 becomes ACCOUNT_LINK. Field 406 fills account_link.
                        case 406:
                            tmp = noblesse.Protocol.name.ACCOUNT_LINK;
                            break;
                        // Wire value 407 becomes WITH_DRAW_USER. Field 407 fills with_draw_user.
                        case 407:
                            tmp = noblesse.Protocol.name.WITH_DRAW_USER;
                            break;
                        // Wire value 408 becomes CANCEL_WITH_DRAW_USER. Field 408 fills
                        // cancel_with_draw_user.
                        case 408:
                            tmp = noblesse.Protocol.name.CANCEL_WITH_DRAW_USER;
                            break;
                        // Wire value 409 becomes CHECK_GOODS_LIST. This is the one gap in the
                        // 401–414 run of outer field cases, so a field numbered 409 goes to
                        // extension data.
                        case 409:
                            tmp = noblesse.Protocol.name.CHECK_GOODS_LIST;
                            break;
                        // Wire value 410 becomes CHANGE_NICK_NAME. Field 410 fills
                        // change_nick_name.
                        case 410:
                            tmp = noblesse.Protocol.name.CHANGE_NICK_NAME;
                            break;
                        // Wire value 411 becomes ADD_PLAYER_SKILL. Field 411 fills
                        // add_player_skill.
                        case 411:
                            tmp = noblesse.Protocol.name.ADD_PLAYER_SKILL;
                            break;
                        // Wire value 412 becomes CHANGE_PLAYER_SKILL. Field 412 fills
                        // change_player_skill.
                        case 412:
                            tmp = noblesse.Protocol.name.CHANGE_PLAYER_SKILL;
                            break;
                        // Wire value 413 becomes INVEN_EXTEND. Field 413 fills inven_extend.
                        case 413:
                            tmp = noblesse.Protocol.name.INVEN_EXTEND;
                            break;
                        // Wire value 414 becomes PLAYERSKILL_ENHANCE. Field 414 fills
                        // playerskill_enhance. The 415–420 range is absent from the table.
                        case 414:
                            tmp = noblesse.Protocol.name.PLAYERSKILL_ENHANCE;
                            break;
                        // Wire value 221 becomes GET_POST_ITEM. Field 221 fills get_post_item.
                        case 221:
                            tmp = noblesse.Protocol.name.GET_POST_ITEM;
                            break;
                        // Wire value 222 becomes GET_POST_LIST. There is no typed field 222,
                        // unlike its neighbours 221, 223 and 224.
                        case 222:
                            tmp = noblesse.Protocol.name.GET_POST_LIST;
                            break;
                        // Wire value 223 becomes GET_POST_CHOICE_ITEM. Field 223 fills
                        // get_post_choice_item.
                        case 223:
                            tmp = noblesse.Protocol.name.GET_POST_CHOICE_ITEM;
                            break;
                        // Wire value 224 becomes GET_POST_IMPROVE_ITEM. Field 224 fills
                        // get_post_improve_item.
                        case 224:
                            tmp = noblesse.Protocol.name.GET_POST_IMPROVE_ITEM;
                            break;
                        // Wire value 231 becomes GET_EVENT_LIST. The outer switch has no case 231.
                        case 231:
                            tmp = noblesse.Protocol.name.GET_EVENT_LIST;
                            break;
                        // Wire value 232 becomes EVENT_LOGIN_ATTEND. Field 232 fills
                        // event_login_attend.
                        case 232:
                            tmp = noblesse.Protocol.name.EVENT_LOGIN_ATTEND;
                            break;
                        // Wire value 233 becomes EVENT_QUEST_LIST. There is no typed field 233.
                        case 233:
                            tmp = noblesse.Protocol.name.EVENT_QUEST_LIST;
                            break;
                        // Wire value 234 becomes EVENT_QUEST_REWARD. Field 234 fills
                        // event_quest_reward.
                        case 234:
                            tmp = noblesse.Protocol.name.EVENT_QUEST_REWARD;
                            break;
                        // Wire value 241 becomes GET_QUEST_LIST. Field 241 fills get_quest_list.
                        case 241:
                            tmp = noblesse.Protocol.name.GET_QUEST_LIST;
                            break;
                        // Wire value 242 becomes QUEST_REWARD. Field 242 fills quest_reward.
                        case 242:
                            tmp = noblesse.Protocol.name.QUEST_REWARD;
                            break;
                        // Wire value 243 becomes ACCESS_REWARD. Field 243 fills access_reward.
                        case 243:
                            tmp = noblesse.Protocol.name.ACCESS_REWARD;
                            break;
                        // Wire value 244 becomes ATTEND_REWARD. There is no typed field 244.
                        case 244:
                            tmp = noblesse.Protocol.name.ATTEND_REWARD;
                            break;
                        // Wire value 245 becomes PUSH_ITEM_REWARD. There is no typed field 245.
                        case 245:
                            tmp = noblesse.Protocol.name.PUSH_ITEM_REWARD;
                            break;
                        // Wire value 251 becomes COLLECTION_LIST. Field 251 is not read as a
                        // sub-message.
                        case 251:
                            tmp = noblesse.Protocol.name.COLLECTION_LIST;
                            break;
                        // Wire value 252 becomes COLLECTION_REWARD. Field 252 fills
                        // collection_reward.
                        case 252:
                            tmp = noblesse.Protocol.name.COLLECTION_REWARD;
                            break;
                        // Wire value 253 becomes SET_COLLECTION. Field 253 fills set_collection.
                        case 253:
                            tmp = noblesse.Protocol.name.SET_COLLECTION;
                            break;
                        // Wire value 271 becomes GET_FRIEND_LIST. Field 271 fills get_friend_list.
                        // The 254–270 range is not in the table.
                        case 271:
                            tmp = noblesse.Protocol.name.GET_FRIEND_LIST;
                            break;
                        // Wire value 272 becomes FIND_FRIEND_NAME. Field 272 fills
                        // find_friend_name.
                        case 272:
                            tmp = noblesse.Protocol.name.FIND_FRIEND_NAME;
                            break;
                        // Wire value 273 becomes FRIEND_COMMAND. Field 273 fills friend_command.
                        case 273:
                            tmp = noblesse.Protocol.name.FRIEND_COMMAND;
                            break;
                        // Wire value 274 becomes SEND_FRIEND_POINT. Field 274 fills
                        // send_friend_point.
                        case 274:
                            tmp = noblesse.Protocol.name.SEND_FRIEND_POINT;
                            break;
                        // Wire value 275 becomes GET_LAST_LOGIN_UPDATE. Field 275 fills
                        // get_last_login_update.
                        case 275:
                            tmp = noblesse.Protocol.name.GET_LAST_LOGIN_UPDATE;
                            break;
                        // Wire value 301 becomes HERO_COMPOSE. Field 301 fills hero_compose. The
                        // 30x and 31x values all have outer cases except 311, 314 and 320.
                        case 301:
                            tmp = noblesse.Protocol.name.HERO_COMPOSE;
                            break;
                        // Wire value 302 becomes HERO_ENCHANT. Field 302 fills hero_enchant.
                        case 302:
                            tmp = noblesse.Protocol.name.HERO_ENCHANT;
                            break;
                        // Wire value 303 becomes HERO_EVOLUTION. Field 303 fills hero_evolution.
                        case 303:
                            tmp = noblesse.Protocol.name.HERO_EVOLUTION;
                            break;
                        // Wire value 304 becomes HERO_REMODELING. Field 304 fills hero_remodeling.
                        case 304:
                            tmp = noblesse.Protocol.name.HERO_REMODELING;
                            break;
                        // Wire value 305 becomes HERO_SKILL_ENCHANT. Field 305 fills
                        // hero_skill_enchant.
                        case 305:
                            tmp = noblesse.Protocol.name.HERO_SKILL_ENCHANT;
                            break;
                        // Wire value 306 becomes HERO_TRANSCEND. Field 306 fills hero_transcend.
                        case 306:
                            tmp = noblesse.Protocol.name.HERO_TRANSCEND;
                            break;
                        // Wire value 307 becomes HERO_WAKE. Field 307 fills hero_wake.
                        case 307:
                            tmp = noblesse.Protocol.name.HERO_WAKE;
                            break;
                        // Wire value 308 becomes TEAM_SETTING. Field 308 fills team_setting.
                        case 308:
                            tmp = noblesse.Protocol.name.TEAM_SETTING;
                            break;
                        // Wire value 309 becomes DELETE_TEAM_ALL. Field 309 fills delete_team_all.
                        case 309:
                            tmp = noblesse.Protocol.name.DELETE_TEAM_ALL;
                            break;
                        // Wire value 310 becomes REMODELING_CHANGE. Field 310 fills
                        // remodeling_change.
                        case 310:
                            tmp = noblesse.Protocol.name.REMODELING_CHANGE;
                            break;
                        // Wire value 312 becomes TRANSCENDING_LIMITS. 311 has no entry, so a
                        // protocol value of 311 reaches the default branch and raises the enum
                        // exception.
                        case 312:
                            tmp = noblesse.Protocol.name.TRANSCENDING_LIMITS;
                            break;
                        // Wire value 313 becomes COMBINATION_HERO. Field 313 fills
                        // combination_hero.
                        case 313:
                            tmp = noblesse.Protocol.name.COMBINATION_HERO;
                            break;
                        // Wire value 314 becomes COMBINATION_LIST. The outer switch has no
                        // field-314 case.
                        case 314:
                            tmp = noblesse.Protocol.name.COMBINATION_LIST;
                            break;
                        // Wire value 315 becomes COSTUME_WEAR. Field 315 fills costume_wear.
                        case 315:
                            tmp = noblesse.Protocol.name.COSTUME_WEAR;
                            break;
                        // Wire value 316 becomes SET_HERO_COSTUME. Field 316 fills
                        // set_hero_costume.
                        case 316:
                            tmp = noblesse.Protocol.name.SET_HERO_COSTUME;
                            break;
                        // Wire value 317 becomes HERO_BLASON_ENCHANT. Field 317 fills
                        // hero_blason_enchant.
                        case 317:
                            tmp = noblesse.Protocol.name.HERO_BLASON_ENCHANT;
                            break;
                        // Wire value 318 becomes SPARE_CHAR_SETTING. Field 318 fills
                        // spare_char_setting.
                        case 318:
                            tmp = noblesse.Protocol.name.SPARE_CHAR_SETTING;
                            break;
                        // Wire value 319 becomes DENIED_CHAR_SETTING. Field 319 fills
                        // denied_char_setting.
                        case 319:
                            tmp = noblesse.Protocol.name.DENIED_CHAR_SETTING;
                            break;
                        // Wire value 321 becomes ITEM_LOCK. 320 is not listed, so it would be
                        // rejected as an unknown value.
                        case 321:
                            tmp = noblesse.Protocol.name.ITEM_LOCK;
                            break;
                        // Wire value 322 becomes SELL_ITEM. Field 322 fills sell_item.
                        case 322:
                            tmp = noblesse.Protocol.name.SELL_ITEM;
                            break;
                        // Wire value 323 becomes CHARACTER_DECOMPOSITION. Field 323 fills
                        // character_decomposition.
                        case 323:
                            tmp = noblesse.Protocol.name.CHARACTER_DECOMPOSITION;
                            break;
                        // Wire value 331 becomes EQUIP_ITEM. Every value from 331 to 339 has a
                        // matching outer field case.
                        case 331:
                            tmp = noblesse.Protocol.name.EQUIP_ITEM;
                            break;
                        // Wire value 332 becomes ENCHANT_EQUIP_ITEM. Field 332 fills
                        // enchant_equip_item.
                        case 332:
                            tmp = noblesse.Protocol.name.ENCHANT_EQUIP_ITEM;
                            break;
                        // Wire value 333 becomes EQUIP_ENCHANT_MAIN. Field 333 fills
                        // equip_enchant_main.
                        case 333:
                            tmp = noblesse.Protocol.name.EQUIP_ENCHANT_MAIN;
                            break;
                        // Wire value 334 becomes EQUIP_OPTION_CHANGE. Field 334 fills
                        // equip_option_change.
                        case 334:
                            tmp = noblesse.Protocol.name.EQUIP_OPTION_CHANGE;
                            break;
                        // Wire value 335 becomes EVOLUTION_EQUIP_ITEM. Field 335 fills
                        // evolution_equip_item.
                        case 335:
                            tmp = noblesse.Protocol.name.EVOLUTION_EQUIP_ITEM;
                            break;
                        // Wire value 336 becomes UPGRADE_SOUL_WEAPON. Field 336 fills
                        // upgrade_soul_weapon.
                        case 336:
                            tmp = noblesse.Protocol.name.UPGRADE_SOUL_WEAPON;
                            break;
                        // Wire value 337 becomes COMPOSE_SOUL_WEAPON. Field 337 fills
                        // compose_soul_weapon.
                        case 337:
                            tmp = noblesse.Protocol.name.COMPOSE_SOUL_WEAPON;
                            break;
                        // Wire value 338 becomes CONVERT_HERO_STONE. Field 338 fills
                        // convert_hero_stone.
                        case 338:
                            tmp = noblesse.Protocol.name.CONVERT_HERO_STONE;
                            break;
                        // Wire value 339 becomes EQUIP_ITEM_ALL_RELEASE. Field 339 fills
                        // equip_item_all_release.
                        case 339:
                            tmp = noblesse.Protocol.name.EQUIP_ITEM_ALL_RELEASE;
                            break;
                        // Wire value 551 becomes USE_COUPON. Field 551 fills use_coupon.
                        case 551:
                            tmp = noblesse.Protocol.name.USE_COUPON;
                            break;
                        // Wire value 552 becomes USE_FRIEND_SUMMON. Field 552 fills
                        // use_friend_summon.
                        case 552:
                            tmp = noblesse.Protocol.name.USE_FRIEND_SUMMON;
                            break;
                        // Wire value 611 becomes TUTORIAL_STAGE_START. Field 611 fills
                        // tutorial_stage_start.
                        case 611:
                            tmp = noblesse.Protocol.name.TUTORIAL_STAGE_START;
                            break;
                        // Wire value 612 becomes TUTORIAL_STAGE_END. Field 612 fills
                        // tutorial_stage_end.
                        case 612:
                            tmp = noblesse.Protocol.name.TUTORIAL_STAGE_END;
                            break;
                        // Wire value 613 becomes SET_TUTORIAL_LV. Field 613 fills set_tutorial_lv.
                        case 613:
                            tmp = noblesse.Protocol.name.SET_TUTORIAL_LV;
                            break;
                        // Wire value 621 becomes START_STORY_STAGE. Field 621 fills
                        // start_story_stage.
                        case 621:
                            tmp = noblesse.Protocol.name.START_STORY_STAGE;
                            break;
                        // Wire value 622 becomes END_STORY_STAGE. Field 622 fills end_story_stage.
                        case 622:
                            tmp = noblesse.Protocol.name.END_STORY_STAGE;
                            break;
                        // Wire value 623 becomes CLEAR_STAGE_LIST. Field 623 fills
                        // clear_stage_list.
                        case 623:
                            tmp = noblesse.Protocol.name.CLEAR_STAGE_LIST;
                            break;
                        // Wire value 624 becomes STORY_STAR_REWARD. Field 624 fills
                        // story_star_reward, whose declared type is StoryStartReward.Req.
                        case 624:
                            tmp = noblesse.Protocol.name.STORY_STAR_REWARD;
                            break;
                        // Wire value 631 becomes START_DAILY_DUNGEON. Field 631 fills
                        // start_daily_dungeon.
                        case 631:
                            tmp = noblesse.Protocol.name.START_DAILY_DUNGEON;
                            break;
                        // Wire value 632 becomes END_DAILY_DUNGEON. Field 632 fills
                        // end_daily_dungeon.
                        case 632:
                            tmp = noblesse.Protocol.name.END_DAILY_DUNGEON;
                            break;
                        // Wire value 641 becomes START_WAVE_DUNGEON. Field 641 fills
                        // start_wave_dungeon.
                        case 641:
                            tmp = noblesse.Protocol.name.START_WAVE_DUNGEON;
                            break;
                        // Wire value 642 becomes END_WAVE_DUNGEON. Field 642 fills
                        // end_wave_dungeon.
                        case 642:
                            tmp = noblesse.Protocol.name.END_WAVE_DUNGEON;
                            break;
                        // Wire value 643 becomes WAKE_CHANGE. Field 643 fills wake_change.
                        case 643:
                            tmp = noblesse.Protocol.name.WAKE_CHANGE;
                            break;
                        // Wire value 644 becomes WAVE_DUNGEON_INFO. Field 644 fills
                        // wave_dungeon_info.
                        case 644:
                            tmp = noblesse.Protocol.name.WAVE_DUNGEON_INFO;
                            break;
                        // Wire value 645 becomes WAVE_DUNGEON_SAVE. Field 645 fills
                        // wave_dungeon_save.
                        case 645:
                            tmp = noblesse.Protocol.name.WAVE_DUNGEON_SAVE;
                            break;
                        // Wire value 646 becomes WAVE_GUAGE_REWARD. There is no typed field 646.
                        case 646:
                            tmp = noblesse.Protocol.name.WAVE_GUAGE_REWARD;
                            break;
                        // Wire value 647 becomes WAVE_RANK_REWARD. There is no typed field 647.
                        case 647:
                            tmp = noblesse.Protocol.name.WAVE_RANK_REWARD;
                            break;
                        // Wire value 648 becomes WAVE_RANKING_LIST. Field 648 fills
                        // wave_ranking_list.
                        case 648:
                            tmp = noblesse.Protocol.name.WAVE_RANKING_LIST;
                            break;
                        // Wire value 651 becomes START_TOWER_DUNGEON. Field 651 fills
                        // start_tower_dungeon.
                        case 651:
                            tmp = noblesse.Protocol.name.START_TOWER_DUNGEON;
                            break;
                        // Wire value 652 becomes END_TOWER_DUNGEON. Field 652 fills
                        // end_tower_dungeon.
                        case 652:
                            tmp = noblesse.Protocol.name.END_TOWER_DUNGEON;
                            break;
                        // Wire value 661 becomes START_SECRET_DUNGEON. Field 661 fills
                        // start_secret_dungeon.
                        case 661:
                            tmp = noblesse.Protocol.name.START_SECRET_DUNGEON;
                            break;
                        // Wire value 662 becomes END_SECRET_DUNGEON. Field 662 fills
                        // end_secret_dungeon.
                        case 662:
                            tmp = noblesse.Protocol.name.END_SECRET_DUNGEON;
                            break;
                        // Wire value 663 becomes SECRET_DUNGEON_LIST. The outer switch has no case
                        // 663.
                        case 663:
                            tmp = noblesse.Protocol.name.SECRET_DUNGEON_LIST;
                            break;
                        // Wire value 671 becomes START_PVP. Field 671 fills start_pvp.
                        case 671:
                            tmp = noblesse.Protocol.name.START_PVP;
                            break;
                        // Wire value 672 becomes END_PVP. Field 672 fills end_pvp.
                        case 672:
                            tmp = noblesse.Protocol.name.END_PVP;
                            break;
                        // Wire value 673 becomes GET_PVP_INFO. There is no typed field 673.
                        case 673:
                            tmp = noblesse.Protocol.name.GET_PVP_INFO;
                            break;
                        // Wire value 674 becomes GET_PVP_LIST. Field 674 fills get_pvp_list.
                        case 674:
                            tmp = noblesse.Protocol.name.GET_PVP_LIST;
                            break;
                        // Wire value 675 becomes PVP_GUAGE_REWARD. There is no typed field 675.
                        case 675:
                            tmp = noblesse.Protocol.name.PVP_GUAGE_REWARD;
                            break;
                        // Wire value 676 becomes PVP_RANK_REWARD. There is no typed field 676.
                        case 676:
                            tmp = noblesse.Protocol.name.PVP_RANK_REWARD;
                            break;
                        // Wire value 677 becomes PVP_RECORD. There is no typed field 677.
                        case 677:
                            tmp = noblesse.Protocol.name.PVP_RECORD;
                            break;
                        // Wire value 678 becomes FRIEND_SHIP_FIGHT. Field 678 fills
                        // friend_ship_fight.
                        case 678:
                            tmp = noblesse.Protocol.name.FRIEND_SHIP_FIGHT;
                            break;
                        // Wire value 811 becomes CREATE_GUILD. Field 811 fills create_guild.
                        case 811:
                            tmp = noblesse.Protocol.name.CREATE_GUILD;
                            break;
                        // Wire value 812 becomes GET_GUILD_INFO. There is no typed field 812.
                        case 812:
                            tmp = noblesse.Protocol.name.GET_GUILD_INFO;
                            break;
                        // Wire value 813 becomes GET_GUILD_MEMBER. There is no typed field 813.
                        case 813:
                            tmp = noblesse.Protocol.name.GET_GUILD_MEMBER;
                            break;
                        // Wire value 814 becomes CHECK_JOIN_GUILD. There is no typed field 814.
                        case 814:
                            tmp = noblesse.Protocol.name.CHECK_JOIN_GUILD;
                            break;
                        // Wire value 815 becomes FIND_GUILD_INFO. Field 815 fills find_guild_info.
                        case 815:
                            tmp = noblesse.Protocol.name.FIND_GUILD_INFO;
                            break;
                        // Wire value 821 becomes GUILD_ACCEPT. Fields 821 to 832 all have outer
                        // cases.
                        case 821:
                            tmp = noblesse.Protocol.name.GUILD_ACCEPT;
                            break;
                        // Wire value 822 becomes GUILD_ATTEND. Field 822 fills guild_attend.
                        case 822:
                            tmp = noblesse.Protocol.name.GUILD_ATTEND;
                            break;
                        // Wire value 823 becomes GUILD_CHANGE_GRADE. Field 823 fills
                        // guild_change_grade.
                        case 823:
                            tmp = noblesse.Protocol.name.GUILD_CHANGE_GRADE;
                            break;
                        // Wire value 824 becomes GUILD_DETAIL_INFO. Field 824 fills
                        // guild_detail_info.
                        case 824:
                            tmp = noblesse.Protocol.name.GUILD_DETAIL_INFO;
                            break;
                        // Wire value 825 becomes GUILD_EDIT_JOIN_OPTION. Field 825 fills
                        // guild_edit_join_option.
                        case 825:
                            tmp = noblesse.Protocol.name.GUILD_EDIT_JOIN_OPTION;
                            break;
                        // Wire value 826 becomes GUILD_EMBLEM_CHANGE. Field 826 fills
                        // guild_emblem_change.
                        case 826:
                            tmp = noblesse.Protocol.name.GUILD_EMBLEM_CHANGE;
                            break;
                        // Wire value 827 becomes GUILD_JOIN. Field 827 fills guild_join.
                        case 827:
                            tmp = noblesse.Protocol.name.GUILD_JOIN;
                            break;
                        // Wire value 828 becomes GUILD_LIST. Field 828 fills guild_list.
                        case 828:
                            tmp = noblesse.Protocol.name.GUILD_LIST;
                            break;
                        // Wire value 829 becomes GUILD_MASTER_CHANGE. Field 829 fills
                        // guild_master_change.
                        case 829:
                            tmp = noblesse.Protocol.name.GUILD_MASTER_CHANGE;
                            break;
                        // Wire value 830 becomes GUILD_MSG_EDIT. Field 830 fills guild_msg_edit.
                        case 830:
                            tmp = noblesse.Protocol.name.GUILD_MSG_EDIT;
                            break;
                        // Wire value 831 becomes GUILD_NAME_CHANGE. Field 831 fills
                        // guild_name_change.
                        case 831:
                            tmp = noblesse.Protocol.name.GUILD_NAME_CHANGE;
                            break;
                        // Wire value 832 becomes GUILD_NAME_CHECK. Field 832 fills
                        // guild_name_check.
                        case 832:
                            tmp = noblesse.Protocol.name.GUILD_NAME_CHECK;
                            break;
                        // Wire value 833 becomes GUILD_NEWS_LIST. There is no typed field 833.
                        case 833:
                            tmp = noblesse.Protocol.name.GUILD_NEWS_LIST;
                            break;
                        // Wire value 834 becomes GUILD_NOTIFY_EDIT. Field 834 fills
                        // guild_notify_edit.
                        case 834:
                            tmp = noblesse.Protocol.name.GUILD_NOTIFY_EDIT;
                            break;
                        // Wire value 835 becomes GUILD_WAIT_CANCEL. There is no typed field 835.
                        case 835:
                            tmp = noblesse.Protocol.name.GUILD_WAIT_CANCEL;
                            break;
                        // Wire value 836 becomes GUILD_WITH_DRAW. There is no typed field 836.
                        case 836:
                            tmp = noblesse.Protocol.name.GUILD_WITH_DRAW;
                            break;
                        // Wire value 837 becomes GUILD_MEMBER_KICK. Field 837 fills
                        // guild_member_kick.
                        case 837:
                            tmp = noblesse.Protocol.name.GUILD_MEMBER_KICK;
                            break;
                        // Wire value 838 becomes GUILD_MEMBER_MSG_EDIT. Field 838 fills
                        // guild_member_msg_edit.
                        case 838:
                            tmp = noblesse.Protocol.name.GUILD_MEMBER_MSG_EDIT;
                            break;
                        // Wire value 839 becomes GUILD_MEMBER_RAID_INFO. There is no typed field
                        // 839.
                        case 839:
                            tmp = noblesse.Protocol.name.GUILD_MEMBER_RAID_INFO;
                            break;
                        // Wire value 851 becomes GUILD_BATTLE_ENTER. The 85x block sits before the
                        // 84x block here, which has no effect on matching. There is no typed field
                        // 851.
                        case 851:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_ENTER;
                            break;
                        // Wire value 852 becomes GUILD_BATTLE_END. There is no typed field 852.
                        case 852:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_END;
                            break;
                        // Wire value 853 becomes GUILD_BATTLE_INFO. There is no typed field 853.
                        case 853:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_INFO;
                            break;
                        // Wire value 854 becomes GUILD_BATTLE_RANK. There is no typed field 854.
                        case 854:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_RANK;
                            break;
                        // Wire value 855 becomes GUILD_BATTLE_LOG. There is no typed field 855.
                        case 855:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_LOG;
                            break;
                        // Wire value 856 becomes GUILD_BATTLE_DAILY_LOG. Field 856 fills
                        // guild_battle_daily_log.
                        case 856:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_DAILY_LOG;
                            break;
                        // Wire value 857 becomes GET_GUILD_BATTLE_POSITION. There is no typed
                        // field 857.
                        case 857:
                            tmp = noblesse.Protocol.name.GET_GUILD_BATTLE_POSITION;
                            break;
                        // Wire value 858 becomes SAVE_GUILD_BATTLE_POSITION. Field 858 fills
                        // save_guild_battle_position.
                        case 858:
                            tmp = noblesse.Protocol.name.SAVE_GUILD_BATTLE_POSITION;
                            break;
                        // Wire value 861 becomes GUILD_BATTLE_MEMBER_COMBAT_START. Field 861 fills
                        // the matching property. 859 and 860 are absent from the table.
                        case 861:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START;
                            break;
                        // Wire value 862 becomes GUILD_BATTLE_MEMBER_COMBAT_END. Field 862 fills
                        // guild_battle_member_combat_end.
                        case 862:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END;
                            break;
                        // Wire value 863 becomes GUILD_BATTLE_MEMBER_COMBAT_INFO. Field 863 fills
                        // guild_battle_member_combat_info.
                        case 863:
                            tmp = noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO;
                            break;
                        // Wire value 841 becomes GUILD_RAID_START. Field 841 fills
                        // guild_raid_start.
                        case 841:
                            tmp = noblesse.Protocol.name.GUILD_RAID_START;
                            break;
                        // Wire value 842 becomes GUILD_RAID_END. Field 842 fills guild_raid_end.
                        case 842:
                            tmp = noblesse.Protocol.name.GUILD_RAID_END;
                            break;
                        // Wire value 843 becomes GUILD_RAID_DAMAGE_RANK. There is no typed field
                        // 843.
                        case 843:
                            tmp = noblesse.Protocol.name.GUILD_RAID_DAMAGE_RANK;
                            break;
                        // Wire value 844 becomes GUILD_RAID_HERO_ADD. Field 844 fills
                        // guild_raid_hero_add.
                        case 844:
                            tmp = noblesse.Protocol.name.GUILD_RAID_HERO_ADD;
                            break;
                        // Wire value 845 becomes GUILD_RAID_HERO_REWARD. There is no typed field
                        // 845.
                        case 845:
                            tmp = noblesse.Protocol.name.GUILD_RAID_HERO_REWARD;
                            break;
                        // Wire value 846 becomes GUILD_RAID_INFO. There is no typed field 846.
                        case 846:
                            tmp = noblesse.Protocol.name.GUILD_RAID_INFO;
                            break;
                        // Wire value 847 becomes GUILD_RAID_RANK. There is no typed field 847.
                        case 847:
                            tmp = noblesse.Protocol.name.GUILD_RAID_RANK;
                            break;
                        // Wire value 601 becomes STAMINA_BATTLE_START. Field 601 fills
                        // stamina_battle_start.
                        case 601:
                            tmp = noblesse.Protocol.name.STAMINA_BATTLE_START;
                            break;
                        // Wire value 602 becomes STAMINA_BATTLE_END. Field 602 fills
                        // stamina_battle_end.
                        case 602:
                            tmp = noblesse.Protocol.name.STAMINA_BATTLE_END;
                            break;
                        // Wire value 603 becomes STAMINA_BATTLE_INFO. There is no typed field 603.
                        case 603:
                            tmp = noblesse.Protocol.name.STAMINA_BATTLE_INFO;
                            break;
                        // Wire value 604 becomes STAMINA_BATTLE_RANK. There is no typed field 604.
                        case 604:
                            tmp = noblesse.Protocol.name.STAMINA_BATTLE_RANK;
                            break;
                        // Wire value 605 becomes STAMINA_BATTLE_REMATCH. There is no typed field
                        // 605.
                        case 605:
                            tmp = noblesse.Protocol.name.STAMINA_BATTLE_REMATCH;
                            break;
                        // Wire value 681 becomes FEROCIOUS_BATTLEFIELD_START. Field 681 fills
                        // ferocious_battlefield_start.
                        case 681:
                            tmp = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_START;
                            break;
                        // Wire value 682 becomes FEROCIOUS_BATTLEFIELD_END. Field 682 fills
                        // ferocious_battlefield_end.
                        case 682:
                            tmp = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_END;
                            break;
                        // Wire value 683 becomes FEROCIOUS_BATTLEFIELD_INFO. There is no typed
                        // field 683.
                        case 683:
                            tmp = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_INFO;
                            break;
                        // Wire value 684 becomes FEROCIOUS_BATTLEFIELD_RANK. There is no typed
                        // field 684.
                        case 684:
                            tmp = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_RANK;
                            break;
                        // Wire value 685 becomes FEROCIOUS_BATTLEFIELD_TICKET. Field 685 fills
                        // ferocious_battlefield_ticket.
                        case 685:
                            tmp = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET;
                            break;
                        // Wire value 686 becomes FEROCIOUS_BATTLEFIELD_SEASON_RANK. There is no
                        // typed field 686.
                        case 686:
                            tmp = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK;
                            break;
                        // Wire value 691 becomes POWER_WARFARE_COMBAT_START. Field 691 fills
                        // power_warfare_combat_start.
                        case 691:
                            tmp = noblesse.Protocol.name.POWER_WARFARE_COMBAT_START;
                            break;
                        // Wire value 692 becomes POWER_WARFARE_COMBAT_END. Field 692 fills
                        // power_warfare_combat_end.
                        case 692:
                            tmp = noblesse.Protocol.name.POWER_WARFARE_COMBAT_END;
                            break;
                        // Wire value 693 becomes CHOICE_OF_POWER_WARFARE. Field 693 fills
                        // choice_of_power_warfare.
                        case 693:
                            tmp = noblesse.Protocol.name.CHOICE_OF_POWER_WARFARE;
                            break;
                        // Wire value 694 becomes POWER_WARFARE_INFO. There is no typed field 694.
                        case 694:
                            tmp = noblesse.Protocol.name.POWER_WARFARE_INFO;
                            break;
                        // Wire value 695 becomes POWER_WARFARE_RANK. Field 695 fills
                        // power_warfare_rank.
                        case 695:
                            tmp = noblesse.Protocol.name.POWER_WARFARE_RANK;
                            break;
                        // Wire value 696 becomes POWER_WARFARE_ZONE_INFO. Field 696 fills
                        // power_warfare_zone_info.
                        case 696:
                            tmp = noblesse.Protocol.name.POWER_WARFARE_ZONE_INFO;
                            break;
                        // Wire value 471 becomes ADVENTURE_START. Field 471 fills adventure_start.
                        case 471:
                            tmp = noblesse.Protocol.name.ADVENTURE_START;
                            break;
                        // Wire value 472 becomes ADVENTURE_END. Field 472 fills adventure_end.
                        case 472:
                            tmp = noblesse.Protocol.name.ADVENTURE_END;
                            break;
                        // Wire value 473 becomes ADVENTURE_INFO. There is no typed field 473.
                        case 473:
                            tmp = noblesse.Protocol.name.ADVENTURE_INFO;
                            break;
                        // Wire value 431 becomes WORLDBOSS_INFO. There is no typed field 431.
                        case 431:
                            tmp = noblesse.Protocol.name.WORLDBOSS_INFO;
                            break;
                        // Wire value 432 becomes WORLDBOSS_COMBAT_START. Field 432 fills
                        // worldboss_combat_start.
                        case 432:
                            tmp = noblesse.Protocol.name.WORLDBOSS_COMBAT_START;
                            break;
                        // Wire value 433 becomes WORLDBOSS_COMBAT_END. Field 433 fills
                        // worldboss_combat_end.
                        case 433:
                            tmp = noblesse.Protocol.name.WORLDBOSS_COMBAT_END;
                            break;
                        // Wire value 434 becomes WORLDBOSS_RANK. There is no typed field 434.
                        case 434:
                            tmp = noblesse.Protocol.name.WORLDBOSS_RANK;
                            break;
                        // Wire value 435 becomes WORLDBOSS_HERO_USED_TIME. There is no typed field
                        // 435.
                        case 435:
                            tmp = noblesse.Protocol.name.WORLDBOSS_HERO_USED_TIME;
                            break;
                        // Wire value 421 becomes EVENT_STAGE_INFO. There is no typed field 421.
                        case 421:
                            tmp = noblesse.Protocol.name.EVENT_STAGE_INFO;
                            break;
                        // Wire value 422 becomes EVENT_STAGE_START. Field 422 fills
                        // event_stage_start.
                        case 422:
                            tmp = noblesse.Protocol.name.EVENT_STAGE_START;
                            break;
                        // Wire value 423 becomes EVENT_STAGE_END. Field 423 fills event_stage_end.
                        // This is the last table entry before the fallback.
                        case 423:
                            tmp = noblesse.Protocol.name.EVENT_STAGE_END;
                            break;
                        // Any number outside the table lands here, for example 0, 99, 311 or a
                        // negative value. Unlike unknown field numbers, unknown enum values are
                        // not kept as extension data; they are reported as an error for this enum
                        // type.
                        default:
                            // protobuf-net raises an exception here, so the assignment after the
                            // switch is not reached for an unknown value and protocol keeps
                            // whatever it held before.
                            source.ThrowEnumException(typeof(noblesse.Protocol.name), value);
                            break; // Unknown enumeration
                    }
                    // Stores the translated value. If field 1 appears more than once, each
                    // occurrence overwrites the last, so the final one in the stream wins.
                    instance.protocol = tmp;
                    break;
                // Field 2 holds serial as a plain 32-bit integer with no validation. Any int
                // value, including zero or a negative number, is stored as read.
                case 2:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // This reuses the same value local as field 1. A repeated field 2 overwrites
                    // serial, so the last occurrence wins.
                    value = source.ReadInt32();
                    instance.serial = value;
                    break;
                // Field 3 holds session_id as a length-delimited byte block.
                case 3:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // AppendBytes joins the newly read bytes onto the current session_id array, or
                    // starts a new array when the current one is null. A repeated field 3
                    // therefore accumulates instead of replacing. For example, two 4-byte
                    // occurrences give an 8-byte id.
                    byte[] sessionBytes = ProtoBuf.ProtoReader.AppendBytes(instance.session_id, source);
                    // The null check keeps the existing array whenever AppendBytes yields nothing.
                    if (sessionBytes != null)
                    {
                        instance.session_id = sessionBytes;
                    }
                    break;
                // Field 101 is the check_version sub-message. Its number matches wire value 101 in
                // the protocol table, but here it is a field number and not an enum value. This
                // case is the template that every sub-message case below follows.
                case 101:
                    // The same lazy creation as in every other case. It runs only when this field
                    // is the first one met and the caller passed null.
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // StartSubItem reads the nested message's boundary and confines the reader to
                    // it, so the nested Read cannot consume fields that belong to this Req. The
                    // returned token must be handed back to EndSubItem.
                    ProtoBuf.SubItemToken token_check_version = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        // The current property value is passed in so that a repeated field 101
                        // merges into the same object, following protobuf's merge rule for
                        // embedded messages, instead of discarding the earlier one.
                        noblesse.Packet.CheckVersion.Req tmp_check_version = instance.check_version;
                        // The static type of the first argument selects the Read overload for
                        // CheckVersion.Req, so this is not a recursive call into the Req reader.
                        noblesse.Packet.CheckVersion.Req out_check_version = Read(tmp_check_version, source);
                        // EndSubItem must come after the nested read. It checks that the reader
                        // stopped exactly at the sub-item's end and restores the outer limit;
                        // skipping it would leave the reader confined to the inner message.
                        ProtoBuf.ProtoReader.EndSubItem(token_check_version, source);
                        noblesse.Packet.CheckVersion.Req prop = out_check_version;
                        // A null result leaves check_version as it was, so a nested reader that
                        // returns nothing cannot erase a value set earlier.
                        if (prop != null)
                        {
                            instance.check_version = prop;
                        }
                    }
                    break;
                // Field 103 fills login_user through the LoginUser.Req overload. It uses the same
                // start, read, end and keep-if-not-null sequence as field 101.
                case 103:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_login_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.LoginUser.Req tmp_login_user = instance.login_user;
                        noblesse.Packet.LoginUser.Req out_login_user = Read(tmp_login_user, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_login_user, source);
                        noblesse.Packet.LoginUser.Req prop = out_login_user;
                        if (prop != null)
                        {
                            instance.login_user = prop;
                        }
                    }
                    break;
                // Field 104 fills register_user. Wire value 104 in the protocol table names
                // REGISTER_USER.
                case 104:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_register_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.RegisterUser.Req tmp_register_user = instance.register_user;
                        noblesse.Packet.RegisterUser.Req out_register_user = Read(tmp_register_user, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_register_user, source);
                        noblesse.Packet.RegisterUser.Req prop = out_register_user;
                        if (prop != null)
                        {
                            instance.register_user = prop;
                        }
                    }
                    break;
                // Field 212 fills get_inventory. It is the only typed field in the 211–218 range.
                case 212:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_inventory = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetInventory.Req tmp_get_inventory = instance.get_inventory;
                        noblesse.Packet.GetInventory.Req out_get_inventory = Read(tmp_get_inventory, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_inventory, source);
                        noblesse.Packet.GetInventory.Req prop = out_get_inventory;
                        if (prop != null)
                        {
                            instance.get_inventory = prop;
                        }
                    }
                    break;
                // Field 221 fills get_post_item. A second occurrence merges into the same
                // GetPostItem.Req object.
                case 221:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_post_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetPostItem.Req tmp_get_post_item = instance.get_post_item;
                        noblesse.Packet.GetPostItem.Req out_get_post_item = Read(tmp_get_post_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_post_item, source);
                        noblesse.Packet.GetPostItem.Req prop = out_get_post_item;
                        if (prop != null)
                        {
                            instance.get_post_item = prop;
                        }
                    }
                    break;
                // Field 223 fills get_post_choice_item. Field 222 has no case and falls to
                // extension data.
                case 223:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_post_choice_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetPostChoiceItem.Req tmp_get_post_choice_item = instance.get_post_choice_item;
                        noblesse.Packet.GetPostChoiceItem.Req out_get_post_choice_item = Read(tmp_get_post_choice_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_post_choice_item, source);
                        noblesse.Packet.GetPostChoiceItem.Req prop = out_get_post_choice_item;
                        if (prop != null)
                        {
                            instance.get_post_choice_item = prop;
                        }
                    }
                    break;
                // Field 224 fills get_post_improve_item through the GetPostImproveItem.Req
                // overload.
                case 224:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_post_improve_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetPostImproveItem.Req tmp_get_post_improve_item = instance.get_post_improve_item;
                        noblesse.Packet.GetPostImproveItem.Req out_get_post_improve_item = Read(tmp_get_post_improve_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_post_improve_item, source);
                        noblesse.Packet.GetPostImproveItem.Req prop = out_get_post_improve_item;
                        if (prop != null)
                        {
                            instance.get_post_improve_item = prop;
                        }
                    }
                    break;
                // Field 232 fills event_login_attend. Field 231 has no case of its own.
                case 232:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_event_login_attend = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EventLoginAttend.Req tmp_event_login_attend = instance.event_login_attend;
                        noblesse.Packet.EventLoginAttend.Req out_event_login_attend = Read(tmp_event_login_attend, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_event_login_attend, source);
                        noblesse.Packet.EventLoginAttend.Req prop = out_event_login_attend;
                        if (prop != null)
                        {
                            instance.event_login_attend = prop;
                        }
                    }
                    break;
                // Field 234 fills event_quest_reward. Field 233 is skipped into extension data.
                case 234:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_event_quest_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EventQuestReward.Req tmp_event_quest_reward = instance.event_quest_reward;
                        noblesse.Packet.EventQuestReward.Req out_event_quest_reward = Read(tmp_event_quest_reward, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_event_quest_reward, source);
                        noblesse.Packet.EventQuestReward.Req prop = out_event_quest_reward;
                        if (prop != null)
                        {
                            instance.event_quest_reward = prop;
                        }
                    }
                    break;
                // Field 241 fills get_quest_list, the first of the three typed fields from 241 to
                // 243.
                case 241:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_quest_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetQuestList.Req tmp_get_quest_list = instance.get_quest_list;
                        noblesse.Packet.GetQuestList.Req out_get_quest_list = Read(tmp_get_quest_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_quest_list, source);
                        noblesse.Packet.GetQuestList.Req prop = out_get_quest_list;
                        if (prop != null)
                        {
                            instance.get_quest_list = prop;
                        }
                    }
                    break;
                // Field 242 fills quest_reward using the QuestReward.Req overload.
                case 242:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_quest_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.QuestReward.Req tmp_quest_reward = instance.quest_reward;
                        noblesse.Packet.QuestReward.Req out_quest_reward = Read(tmp_quest_reward, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_quest_reward, source);
                        noblesse.Packet.QuestReward.Req prop = out_quest_reward;
                        if (prop != null)
                        {
                            instance.quest_reward = prop;
                        }
                    }
                    break;
                // Field 243 fills access_reward. Fields 244 and 245 have no typed cases.
                case 243:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_access_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.AccessReward.Req tmp_access_reward = instance.access_reward;
                        noblesse.Packet.AccessReward.Req out_access_reward = Read(tmp_access_reward, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_access_reward, source);
                        noblesse.Packet.AccessReward.Req prop = out_access_reward;
                        if (prop != null)
                        {
                            instance.access_reward = prop;
                        }
                    }
                    break;
                // Field 252 fills collection_reward. Field 251 is not handled as a typed
                // sub-message.
                case 252:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_collection_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.CollectionReward.Req tmp_collection_reward = instance.collection_reward;
                        noblesse.Packet.CollectionReward.Req out_collection_reward = Read(tmp_collection_reward, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_collection_reward, source);
                        noblesse.Packet.CollectionReward.Req prop = out_collection_reward;
                        if (prop != null)
                        {
                            instance.collection_reward = prop;
                        }
                    }
                    break;
                // Field 253 fills set_collection through the SetCollection.Req overload.
                case 253:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_set_collection = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SetCollection.Req tmp_set_collection = instance.set_collection;
                        noblesse.Packet.SetCollection.Req out_set_collection = Read(tmp_set_collection, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_set_collection, source);
                        noblesse.Packet.SetCollection.Req prop = out_set_collection;
                        if (prop != null)
                        {
                            instance.set_collection = prop;
                        }
                    }
                    break;
                // Field 271 fills get_friend_list, the first of five consecutive typed fields, 271
                // to 275.
                case 271:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_friend_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetFriendList.Req tmp_get_friend_list = instance.get_friend_list;
                        noblesse.Packet.GetFriendList.Req out_get_friend_list = Read(tmp_get_friend_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_friend_list, source);
                        noblesse.Packet.GetFriendList.Req prop = out_get_friend_list;
                        if (prop != null)
                        {
                            instance.get_friend_list = prop;
                        }
                    }
                    break;
                // Field 272 fills find_friend_name. An existing value is passed in and merged, not
                // replaced.
                case 272:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_find_friend_name = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FindFriendName.Req tmp_find_friend_name = instance.find_friend_name;
                        noblesse.Packet.FindFriendName.Req out_find_friend_name = Read(tmp_find_friend_name, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_find_friend_name, source);
                        noblesse.Packet.FindFriendName.Req prop = out_find_friend_name;
                        if (prop != null)
                        {
                            instance.find_friend_name = prop;
                        }
                    }
                    break;
                // Field 273 fills friend_command through the FriendCommand.Req overload.
                case 273:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_friend_command = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FriendCommand.Req tmp_friend_command = instance.friend_command;
                        noblesse.Packet.FriendCommand.Req out_friend_command = Read(tmp_friend_command, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_friend_command, source);
                        noblesse.Packet.FriendCommand.Req prop = out_friend_command;
                        if (prop != null)
                        {
                            instance.friend_command = prop;
                        }
                    }
                    break;
                // Field 274 fills send_friend_point. Its nested fields are read only inside the
                // bounds set by StartSubItem.
                case 274:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_send_friend_point = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SendFriendPoint.Req tmp_send_friend_point = instance.send_friend_point;
                        noblesse.Packet.SendFriendPoint.Req out_send_friend_point = Read(tmp_send_friend_point, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_send_friend_point, source);
                        noblesse.Packet.SendFriendPoint.Req prop = out_send_friend_point;
                        if (prop != null)
                        {
                            instance.send_friend_point = prop;
                        }
                    }
                    break;
                // Field 275 fills get_last_login_update, the last of the friend-related field run.
                case 275:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_last_login_update = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetLastLoginUpdate.Req tmp_get_last_login_update = instance.get_last_login_update;
                        noblesse.Packet.GetLastLoginUpdate.Req out_get_last_login_update = Read(tmp_get_last_login_update, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_last_login_update, source);
                        noblesse.Packet.GetLastLoginUpdate.Req prop = out_get_last_login_update;
                        if (prop != null)
                        {
                            instance.get_last_login_update = prop;
                        }
                    }
                    break;
                // Field 301 fills hero_compose. Fields 301 to 310 each have a case here.
                case 301:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_compose = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroCompose.Req tmp_hero_compose = instance.hero_compose;
                        noblesse.Packet.HeroCompose.Req out_hero_compose = Read(tmp_hero_compose, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_compose, source);
                        noblesse.Packet.HeroCompose.Req prop = out_hero_compose;
                        if (prop != null)
                        {
                            instance.hero_compose = prop;
                        }
                    }
                    break;
                // Field 302 fills hero_enchant using the HeroEnchant.Req overload.
                case 302:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_enchant = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroEnchant.Req tmp_hero_enchant = instance.hero_enchant;
                        noblesse.Packet.HeroEnchant.Req out_hero_enchant = Read(tmp_hero_enchant, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_enchant, source);
                        noblesse.Packet.HeroEnchant.Req prop = out_hero_enchant;
                        if (prop != null)
                        {
                            instance.hero_enchant = prop;
                        }
                    }
                    break;
                // Field 303 fills hero_evolution. A null nested result keeps the earlier
                // hero_evolution.
                case 303:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_evolution = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroEvolution.Req tmp_hero_evolution = instance.hero_evolution;
                        noblesse.Packet.HeroEvolution.Req out_hero_evolution = Read(tmp_hero_evolution, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_evolution, source);
                        noblesse.Packet.HeroEvolution.Req prop = out_hero_evolution;
                        if (prop != null)
                        {
                            instance.hero_evolution = prop;
                        }
                    }
                    break;
                // Field 304 fills hero_remodeling through the HeroRemodeling.Req overload.
                case 304:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_remodeling = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroRemodeling.Req tmp_hero_remodeling = instance.hero_remodeling;
                        noblesse.Packet.HeroRemodeling.Req out_hero_remodeling = Read(tmp_hero_remodeling, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_remodeling, source);
                        noblesse.Packet.HeroRemodeling.Req prop = out_hero_remodeling;
                        if (prop != null)
                        {
                            instance.hero_remodeling = prop;
                        }
                    }
                    break;
                // Field 305 fills hero_skill_enchant. Each repeated occurrence merges into the
                // same object.
                case 305:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_skill_enchant = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroSkillEnchant.Req tmp_hero_skill_enchant = instance.hero_skill_enchant;
                        noblesse.Packet.HeroSkillEnchant.Req out_hero_skill_enchant = Read(tmp_hero_skill_enchant, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_skill_enchant, source);
                        noblesse.Packet.HeroSkillEnchant.Req prop = out_hero_skill_enchant;
                        if (prop != null)
                        {
                            instance.hero_skill_enchant = prop;
                        }
                    }
                    break;
                // Field 306 fills hero_transcend using the HeroTranscend.Req overload.
                case 306:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_transcend = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroTranscend.Req tmp_hero_transcend = instance.hero_transcend;
                        noblesse.Packet.HeroTranscend.Req out_hero_transcend = Read(tmp_hero_transcend, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_transcend, source);
                        noblesse.Packet.HeroTranscend.Req prop = out_hero_transcend;
                        if (prop != null)
                        {
                            instance.hero_transcend = prop;
                        }
                    }
                    break;
                // Field 307 fills hero_wake. It uses the same sub-item bracketing as every sibling
                // case.
                case 307:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_wake = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroWake.Req tmp_hero_wake = instance.hero_wake;
                        noblesse.Packet.HeroWake.Req out_hero_wake = Read(tmp_hero_wake, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_wake, source);
                        noblesse.Packet.HeroWake.Req prop = out_hero_wake;
                        if (prop != null)
                        {
                            instance.hero_wake = prop;
                        }
                    }
                    break;
                // Field 308 fills team_setting through the TeamSetting.Req overload.
                case 308:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_team_setting = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.TeamSetting.Req tmp_team_setting = instance.team_setting;
                        noblesse.Packet.TeamSetting.Req out_team_setting = Read(tmp_team_setting, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_team_setting, source);
                        noblesse.Packet.TeamSetting.Req prop = out_team_setting;
                        if (prop != null)
                        {
                            instance.team_setting = prop;
                        }
                    }
                    break;
                // Field 309 fills delete_team_all. The stream only has to contain the field for
                // the property to be set.
                case 309:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_delete_team_all = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.DeleteTeamAll.Req tmp_delete_team_all = instance.delete_team_all;
                        noblesse.Packet.DeleteTeamAll.Req out_delete_team_all = Read(tmp_delete_team_all, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_delete_team_all, source);
                        noblesse.Packet.DeleteTeamAll.Req prop = out_delete_team_all;
                        if (prop != null)
                        {
                            instance.delete_team_all = prop;
                        }
                    }
                    break;
                // Field 310 fills remodeling_change. Field 311 has no case and would be kept as
                // extension data.
                case 310:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_remodeling_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.RemodelingChange.Req tmp_remodeling_change = instance.remodeling_change;
                        noblesse.Packet.RemodelingChange.Req out_remodeling_change = Read(tmp_remodeling_change, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_remodeling_change, source);
                        noblesse.Packet.RemodelingChange.Req prop = out_remodeling_change;
                        if (prop != null)
                        {
                            instance.remodeling_change = prop;
                        }
                    }
                    break;
                // Field 312 fills transcending_limits using the TranscendingLimits.Req overload.
                case 312:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_transcending_limits = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.TranscendingLimits.Req tmp_transcending_limits = instance.transcending_limits;
                        noblesse.Packet.TranscendingLimits.Req out_transcending_limits = Read(tmp_transcending_limits, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_transcending_limits, source);
                        noblesse.Packet.TranscendingLimits.Req prop = out_transcending_limits;
                        if (prop != null)
                        {
                            instance.transcending_limits = prop;
                        }
                    }
                    break;
                // Field 313 fills combination_hero. Field 314 has no typed case.
                case 313:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_combination_hero = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.CombinationHero.Req tmp_combination_hero = instance.combination_hero;
                        noblesse.Packet.CombinationHero.Req out_combination_hero = Read(tmp_combination_hero, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_combination_hero, source);
                        noblesse.Packet.CombinationHero.Req prop = out_combination_hero;
                        if (prop != null)
                        {
                            instance.combination_hero = prop;
                        }
                    }
                    break;
                // Field 315 fills costume_wear through the CostumeWear.Req overload.
                case 315:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_costume_wear = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.CostumeWear.Req tmp_costume_wear = instance.costume_wear;
                        noblesse.Packet.CostumeWear.Req out_costume_wear = Read(tmp_costume_wear, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_costume_wear, source);
                        noblesse.Packet.CostumeWear.Req prop = out_costume_wear;
                        if (prop != null)
                        {
                            instance.costume_wear = prop;
                        }
                    }
                    break;
                // Field 316 fills set_hero_costume. An existing value is merged with the newly
                // read fields.
                case 316:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_set_hero_costume = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SetHeroCostume.Req tmp_set_hero_costume = instance.set_hero_costume;
                        noblesse.Packet.SetHeroCostume.Req out_set_hero_costume = Read(tmp_set_hero_costume, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_set_hero_costume, source);
                        noblesse.Packet.SetHeroCostume.Req prop = out_set_hero_costume;
                        if (prop != null)
                        {
                            instance.set_hero_costume = prop;
                        }
                    }
                    break;
                // Field 317 fills hero_blason_enchant using the HeroBlasonEnchant.Req overload.
                case 317:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hero_blason_enchant = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HeroBlasonEnchant.Req tmp_hero_blason_enchant = instance.hero_blason_enchant;
                        noblesse.Packet.HeroBlasonEnchant.Req out_hero_blason_enchant = Read(tmp_hero_blason_enchant, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hero_blason_enchant, source);
                        noblesse.Packet.HeroBlasonEnchant.Req prop = out_hero_blason_enchant;
                        if (prop != null)
                        {
                            instance.hero_blason_enchant = prop;
                        }
                    }
                    break;
                // Field 318 fills spare_char_setting. It uses the same bracketing pattern as the
                // others.
                case 318:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_spare_char_setting = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SpareCharSetting.Req tmp_spare_char_setting = instance.spare_char_setting;
                        noblesse.Packet.SpareCharSetting.Req out_spare_char_setting = Read(tmp_spare_char_setting, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_spare_char_setting, source);
                        noblesse.Packet.SpareCharSetting.Req prop = out_spare_char_setting;
                        if (prop != null)
                        {
                            instance.spare_char_setting = prop;
                        }
                    }
                    break;
                // Field 319 fills denied_char_setting. Field 320 has no case.
                case 319:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_denied_char_setting = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.DeniedCharSetting.Req tmp_denied_char_setting = instance.denied_char_setting;
                        noblesse.Packet.DeniedCharSetting.Req out_denied_char_setting = Read(tmp_denied_char_setting, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_denied_char_setting, source);
                        noblesse.Packet.DeniedCharSetting.Req prop = out_denied_char_setting;
                        if (prop != null)
                        {
                            instance.denied_char_setting = prop;
                        }
                    }
                    break;
                // Field 321 fills item_lock, the first of the typed fields from 321 to 323.
                case 321:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_item_lock = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ItemLock.Req tmp_item_lock = instance.item_lock;
                        noblesse.Packet.ItemLock.Req out_item_lock = Read(tmp_item_lock, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_item_lock, source);
                        noblesse.Packet.ItemLock.Req prop = out_item_lock;
                        if (prop != null)
                        {
                            instance.item_lock = prop;
                        }
                    }
                    break;
                // Field 322 fills sell_item through the SellItem.Req overload.
                case 322:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_sell_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SellItem.Req tmp_sell_item = instance.sell_item;
                        noblesse.Packet.SellItem.Req out_sell_item = Read(tmp_sell_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_sell_item, source);
                        noblesse.Packet.SellItem.Req prop = out_sell_item;
                        if (prop != null)
                        {
                            instance.sell_item = prop;
                        }
                    }
                    break;
                // Field 323 fills character_decomposition. Fields 324 to 330 are not handled by
                // type.
                case 323:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_character_decomposition = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.CharacterDecomposition.Req tmp_character_decomposition = instance.character_decomposition;
                        noblesse.Packet.CharacterDecomposition.Req out_character_decomposition = Read(tmp_character_decomposition, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_character_decomposition, source);
                        noblesse.Packet.CharacterDecomposition.Req prop = out_character_decomposition;
                        if (prop != null)
                        {
                            instance.character_decomposition = prop;
                        }
                    }
                    break;
                // Field 331 fills equip_item. Every field from 331 to 339 has a case.
                case 331:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_equip_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EquipItem.Req tmp_equip_item = instance.equip_item;
                        noblesse.Packet.EquipItem.Req out_equip_item = Read(tmp_equip_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_equip_item, source);
                        noblesse.Packet.EquipItem.Req prop = out_equip_item;
                        if (prop != null)
                        {
                            instance.equip_item = prop;
                        }
                    }
                    break;
                // Field 332 fills enchant_equip_item using the EnchantEquipItem.Req overload.
                case 332:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_enchant_equip_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EnchantEquipItem.Req tmp_enchant_equip_item = instance.enchant_equip_item;
                        noblesse.Packet.EnchantEquipItem.Req out_enchant_equip_item = Read(tmp_enchant_equip_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_enchant_equip_item, source);
                        noblesse.Packet.EnchantEquipItem.Req prop = out_enchant_equip_item;
                        if (prop != null)
                        {
                            instance.enchant_equip_item = prop;
                        }
                    }
                    break;
                // Field 333 fills equip_enchant_main. A null nested result keeps the prior value.
                case 333:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_equip_enchant_main = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EquipEnchantMain.Req tmp_equip_enchant_main = instance.equip_enchant_main;
                        noblesse.Packet.EquipEnchantMain.Req out_equip_enchant_main = Read(tmp_equip_enchant_main, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_equip_enchant_main, source);
                        noblesse.Packet.EquipEnchantMain.Req prop = out_equip_enchant_main;
                        if (prop != null)
                        {
                            instance.equip_enchant_main = prop;
                        }
                    }
                    break;
                // Field 334 fills equip_option_change through the EquipOptionChange.Req overload.
                case 334:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_equip_option_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EquipOptionChange.Req tmp_equip_option_change = instance.equip_option_change;
                        noblesse.Packet.EquipOptionChange.Req out_equip_option_change = Read(tmp_equip_option_change, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_equip_option_change, source);
                        noblesse.Packet.EquipOptionChange.Req prop = out_equip_option_change;
                        if (prop != null)
                        {
                            instance.equip_option_change = prop;
                        }
                    }
                    break;
                // Field 335 fills evolution_equip_item. A repeated field merges into one object.
                case 335:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_evolution_equip_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EvolutionEquipItem.Req tmp_evolution_equip_item = instance.evolution_equip_item;
                        noblesse.Packet.EvolutionEquipItem.Req out_evolution_equip_item = Read(tmp_evolution_equip_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_evolution_equip_item, source);
                        noblesse.Packet.EvolutionEquipItem.Req prop = out_evolution_equip_item;
                        if (prop != null)
                        {
                            instance.evolution_equip_item = prop;
                        }
                    }
                    break;
                // Field 336 fills upgrade_soul_weapon using the UpgradeSoulWeapon.Req overload.
                case 336:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_upgrade_soul_weapon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.UpgradeSoulWeapon.Req tmp_upgrade_soul_weapon = instance.upgrade_soul_weapon;
                        noblesse.Packet.UpgradeSoulWeapon.Req out_upgrade_soul_weapon = Read(tmp_upgrade_soul_weapon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_upgrade_soul_weapon, source);
                        noblesse.Packet.UpgradeSoulWeapon.Req prop = out_upgrade_soul_weapon;
                        if (prop != null)
                        {
                            instance.upgrade_soul_weapon = prop;
                        }
                    }
                    break;
                // Field 337 fills compose_soul_weapon. Its contents are confined by the sub-item
                // token.
                case 337:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_compose_soul_weapon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ComposeSoulWeapon.Req tmp_compose_soul_weapon = instance.compose_soul_weapon;
                        noblesse.Packet.ComposeSoulWeapon.Req out_compose_soul_weapon = Read(tmp_compose_soul_weapon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_compose_soul_weapon, source);
                        noblesse.Packet.ComposeSoulWeapon.Req prop = out_compose_soul_weapon;
                        if (prop != null)
                        {
                            instance.compose_soul_weapon = prop;
                        }
                    }
                    break;
                // Field 338 fills convert_hero_stone through the ConvertHeroStone.Req overload.
                case 338:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_convert_hero_stone = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ConvertHeroStone.Req tmp_convert_hero_stone = instance.convert_hero_stone;
                        noblesse.Packet.ConvertHeroStone.Req out_convert_hero_stone = Read(tmp_convert_hero_stone, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_convert_hero_stone, source);
                        noblesse.Packet.ConvertHeroStone.Req prop = out_convert_hero_stone;
                        if (prop != null)
                        {
                            instance.convert_hero_stone = prop;
                        }
                    }
                    break;
                // Field 339 fills equip_item_all_release, the last of the equipment field run.
                case 339:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_equip_item_all_release = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EquipItemAllRelease.Req tmp_equip_item_all_release = instance.equip_item_all_release;
                        noblesse.Packet.EquipItemAllRelease.Req out_equip_item_all_release = Read(tmp_equip_item_all_release, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_equip_item_all_release, source);
                        noblesse.Packet.EquipItemAllRelease.Req prop = out_equip_item_all_release;
                        if (prop != null)
                        {
                            instance.equip_item_all_release = prop;
                        }
                    }
                    break;
                // Field 401 fills find_account_info. Fields 401 to 414 have cases except 409.
                case 401:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_find_account_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FindAccountInfo.Req tmp_find_account_info = instance.find_account_info;
                        noblesse.Packet.FindAccountInfo.Req out_find_account_info = Read(tmp_find_account_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_find_account_info, source);
                        noblesse.Packet.FindAccountInfo.Req prop = out_find_account_info;
                        if (prop != null)
                        {
                            instance.find_account_info = prop;
                        }
                    }
                    break;
                // Field 402 fills visit_user using the VisitUser.Req overload.
                case 402:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_visit_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.VisitUser.Req tmp_visit_user = instance.visit_user;
                        noblesse.Packet.VisitUser.Req out_visit_user = Read(tmp_visit_user, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_visit_user, source);
                        noblesse.Packet.VisitUser.Req prop = out_visit_user;
                        if (prop != null)
                        {
                            instance.visit_user = prop;
                        }
                    }
                    break;
                // Field 403 fills profile_memo. An existing value is reused for the merge.
                case 403:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_profile_memo = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ProfileMemo.Req tmp_profile_memo = instance.profile_memo;
                        noblesse.Packet.ProfileMemo.Req out_profile_memo = Read(tmp_profile_memo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_profile_memo, source);
                        noblesse.Packet.ProfileMemo.Req prop = out_profile_memo;
                        if (prop != null)
                        {
                            instance.profile_memo = prop;
                        }
                    }
                    break;
                // Field 404 fills get_profile_info through the GetProfileInfo.Req overload.
                case 404:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_profile_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetProfileInfo.Req tmp_get_profile_info = instance.get_profile_info;
                        noblesse.Packet.GetProfileInfo.Req out_get_profile_info = Read(tmp_get_profile_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_profile_info, source);
                        noblesse.Packet.GetProfileInfo.Req prop = out_get_profile_info;
                        if (prop != null)
                        {
                            instance.get_profile_info = prop;
                        }
                    }
                    break;
                // Field 405 fills hall_of_fame. A null nested result keeps the current value.
                case 405:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_hall_of_fame = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.HallOfFame.Req tmp_hall_of_fame = instance.hall_of_fame;
                        noblesse.Packet.HallOfFame.Req out_hall_of_fame = Read(tmp_hall_of_fame, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_hall_of_fame, source);
                        noblesse.Packet.HallOfFame.Req prop = out_hall_of_fame;
                        if (prop != null)
                        {
                            instance.hall_of_fame = prop;
                        }
                    }
                    break;
                // Field 406 fills account_link using the AccountLink.Req overload.
                case 406:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_account_link = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.AccountLink.Req tmp_account_link = instance.account_link;
                        noblesse.Packet.AccountLink.Req out_account_link = Read(tmp_account_link, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_account_link, source);
                        noblesse.Packet.AccountLink.Req prop = out_account_link;
                        if (prop != null)
                        {
                            instance.account_link = prop;
                        }
                    }
                    break;
                // Field 407 fills with_draw_user, paired by number with field 408 below.
                case 407:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_with_draw_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WithDrawUser.Req tmp_with_draw_user = instance.with_draw_user;
                        noblesse.Packet.WithDrawUser.Req out_with_draw_user = Read(tmp_with_draw_user, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_with_draw_user, source);
                        noblesse.Packet.WithDrawUser.Req prop = out_with_draw_user;
                        if (prop != null)
                        {
                            instance.with_draw_user = prop;
                        }
                    }
                    break;
                // Field 408 fills cancel_with_draw_user. The next field, 409, has no case of its
                // own.
                case 408:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_cancel_with_draw_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.CancelWithDrawUser.Req tmp_cancel_with_draw_user = instance.cancel_with_draw_user;
                        noblesse.Packet.CancelWithDrawUser.Req out_cancel_with_draw_user = Read(tmp_cancel_with_draw_user, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_cancel_with_draw_user, source);
                        noblesse.Packet.CancelWithDrawUser.Req prop = out_cancel_with_draw_user;
                        if (prop != null)
                        {
                            instance.cancel_with_draw_user = prop;
                        }
                    }
                    break;
                // Field 410 fills change_nick_name through the ChangeNickName.Req overload.
                case 410:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_change_nick_name = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ChangeNickName.Req tmp_change_nick_name = instance.change_nick_name;
                        noblesse.Packet.ChangeNickName.Req out_change_nick_name = Read(tmp_change_nick_name, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_change_nick_name, source);
                        noblesse.Packet.ChangeNickName.Req prop = out_change_nick_name;
                        if (prop != null)
                        {
                            instance.change_nick_name = prop;
                        }
                    }
                    break;
                // Field 411 fills add_player_skill. It uses the same bracketing as every
                // sub-message case.
                case 411:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_add_player_skill = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.AddPlayerSkill.Req tmp_add_player_skill = instance.add_player_skill;
                        noblesse.Packet.AddPlayerSkill.Req out_add_player_skill = Read(tmp_add_player_skill, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_add_player_skill, source);
                        noblesse.Packet.AddPlayerSkill.Req prop = out_add_player_skill;
                        if (prop != null)
                        {
                            instance.add_player_skill = prop;
                        }
                    }
                    break;
                // Field 412 fills change_player_skill using the ChangePlayerSkill.Req overload.
                case 412:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_change_player_skill = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ChangePlayerSkill.Req tmp_change_player_skill = instance.change_player_skill;
                        noblesse.Packet.ChangePlayerSkill.Req out_change_player_skill = Read(tmp_change_player_skill, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_change_player_skill, source);
                        noblesse.Packet.ChangePlayerSkill.Req prop = out_change_player_skill;
                        if (prop != null)
                        {
                            instance.change_player_skill = prop;
                        }
                    }
                    break;
                // Field 413 fills inven_extend. Repeated occurrences merge.
                case 413:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_inven_extend = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.InvenExtend.Req tmp_inven_extend = instance.inven_extend;
                        noblesse.Packet.InvenExtend.Req out_inven_extend = Read(tmp_inven_extend, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_inven_extend, source);
                        noblesse.Packet.InvenExtend.Req prop = out_inven_extend;
                        if (prop != null)
                        {
                            instance.inven_extend = prop;
                        }
                    }
                    break;
                // Field 414 fills playerskill_enhance, the last field of the 41x run.
                case 414:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_playerskill_enhance = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PlayerskillEnhance.Req tmp_playerskill_enhance = instance.playerskill_enhance;
                        noblesse.Packet.PlayerskillEnhance.Req out_playerskill_enhance = Read(tmp_playerskill_enhance, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_playerskill_enhance, source);
                        noblesse.Packet.PlayerskillEnhance.Req prop = out_playerskill_enhance;
                        if (prop != null)
                        {
                            instance.playerskill_enhance = prop;
                        }
                    }
                    break;
                // Field 422 fills event_stage_start. Field 421 has no typed case.
                case 422:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_event_stage_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EventStageStart.Req tmp_event_stage_start = instance.event_stage_start;
                        noblesse.Packet.EventStageStart.Req out_event_stage_start = Read(tmp_event_stage_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_event_stage_start, source);
                        noblesse.Packet.EventStageStart.Req prop = out_event_stage_start;
                        if (prop != null)
                        {
                            instance.event_stage_start = prop;
                        }
                    }
                    break;
                // Field 423 fills event_stage_end through the EventStageEnd.Req overload.
                case 423:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_event_stage_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EventStageEnd.Req tmp_event_stage_end = instance.event_stage_end;
                        noblesse.Packet.EventStageEnd.Req out_event_stage_end = Read(tmp_event_stage_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_event_stage_end, source);
                        noblesse.Packet.EventStageEnd.Req prop = out_event_stage_end;
                        if (prop != null)
                        {
                            instance.event_stage_end = prop;
                        }
                    }
                    break;
                // Field 432 fills worldboss_combat_start. Field 431 falls through to extension
                // data.
                case 432:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_worldboss_combat_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WorldBossCombatStart.Req tmp_worldboss_combat_start = instance.worldboss_combat_start;
                        noblesse.Packet.WorldBossCombatStart.Req out_worldboss_combat_start = Read(tmp_worldboss_combat_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_worldboss_combat_start, source);
                        noblesse.Packet.WorldBossCombatStart.Req prop = out_worldboss_combat_start;
                        if (prop != null)
                        {
                            instance.worldboss_combat_start = prop;
                        }
                    }
                    break;
                // Field 433 fills worldboss_combat_end. Fields 434 and 435 have no typed cases.
                case 433:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_worldboss_combat_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WorldBossCombatEnd.Req tmp_worldboss_combat_end = instance.worldboss_combat_end;
                        noblesse.Packet.WorldBossCombatEnd.Req out_worldboss_combat_end = Read(tmp_worldboss_combat_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_worldboss_combat_end, source);
                        noblesse.Packet.WorldBossCombatEnd.Req prop = out_worldboss_combat_end;
                        if (prop != null)
                        {
                            instance.worldboss_combat_end = prop;
                        }
                    }
                    break;
                // Field 471 fills adventure_start using the AdventureStart.Req overload.
                case 471:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_adventure_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.AdventureStart.Req tmp_adventure_start = instance.adventure_start;
                        noblesse.Packet.AdventureStart.Req out_adventure_start = Read(tmp_adventure_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_adventure_start, source);
                        noblesse.Packet.AdventureStart.Req prop = out_adventure_start;
                        if (prop != null)
                        {
                            instance.adventure_start = prop;
                        }
                    }
                    break;
                // Field 472 fills adventure_end. Field 473 has no case.
                case 472:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_adventure_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.AdventureEnd.Req tmp_adventure_end = instance.adventure_end;
                        noblesse.Packet.AdventureEnd.Req out_adventure_end = Read(tmp_adventure_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_adventure_end, source);
                        noblesse.Packet.AdventureEnd.Req prop = out_adventure_end;
                        if (prop != null)
                        {
                            instance.adventure_end = prop;
                        }
                    }
                    break;
                // Field 551 fills use_coupon, the first of two typed fields in the 55x range.
                case 551:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_use_coupon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.UseCoupon.Req tmp_use_coupon = instance.use_coupon;
                        noblesse.Packet.UseCoupon.Req out_use_coupon = Read(tmp_use_coupon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_use_coupon, source);
                        noblesse.Packet.UseCoupon.Req prop = out_use_coupon;
                        if (prop != null)
                        {
                            instance.use_coupon = prop;
                        }
                    }
                    break;
                // Field 552 fills use_friend_summon through the UseFriendSummon.Req overload.
                case 552:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_use_friend_summon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.UseFriendSummon.Req tmp_use_friend_summon = instance.use_friend_summon;
                        noblesse.Packet.UseFriendSummon.Req out_use_friend_summon = Read(tmp_use_friend_summon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_use_friend_summon, source);
                        noblesse.Packet.UseFriendSummon.Req prop = out_use_friend_summon;
                        if (prop != null)
                        {
                            instance.use_friend_summon = prop;
                        }
                    }
                    break;
                // Field 601 fills stamina_battle_start. Only 601 and 602 of the 60x range are
                // typed.
                case 601:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_stamina_battle_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StaminaBattleStart.Req tmp_stamina_battle_start = instance.stamina_battle_start;
                        noblesse.Packet.StaminaBattleStart.Req out_stamina_battle_start = Read(tmp_stamina_battle_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_stamina_battle_start, source);
                        noblesse.Packet.StaminaBattleStart.Req prop = out_stamina_battle_start;
                        if (prop != null)
                        {
                            instance.stamina_battle_start = prop;
                        }
                    }
                    break;
                // Field 602 fills stamina_battle_end. Fields 603 to 605 are kept as extension
                // data.
                case 602:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_stamina_battle_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StaminaBattleEnd.Req tmp_stamina_battle_end = instance.stamina_battle_end;
                        noblesse.Packet.StaminaBattleEnd.Req out_stamina_battle_end = Read(tmp_stamina_battle_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_stamina_battle_end, source);
                        noblesse.Packet.StaminaBattleEnd.Req prop = out_stamina_battle_end;
                        if (prop != null)
                        {
                            instance.stamina_battle_end = prop;
                        }
                    }
                    break;
                // Field 611 fills tutorial_stage_start using the TutorialStageStart.Req overload.
                case 611:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_tutorial_stage_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.TutorialStageStart.Req tmp_tutorial_stage_start = instance.tutorial_stage_start;
                        noblesse.Packet.TutorialStageStart.Req out_tutorial_stage_start = Read(tmp_tutorial_stage_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_tutorial_stage_start, source);
                        noblesse.Packet.TutorialStageStart.Req prop = out_tutorial_stage_start;
                        if (prop != null)
                        {
                            instance.tutorial_stage_start = prop;
                        }
                    }
                    break;
                // Field 612 fills tutorial_stage_end. An existing value is merged.
                case 612:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_tutorial_stage_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.TutorialStageEnd.Req tmp_tutorial_stage_end = instance.tutorial_stage_end;
                        noblesse.Packet.TutorialStageEnd.Req out_tutorial_stage_end = Read(tmp_tutorial_stage_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_tutorial_stage_end, source);
                        noblesse.Packet.TutorialStageEnd.Req prop = out_tutorial_stage_end;
                        if (prop != null)
                        {
                            instance.tutorial_stage_end = prop;
                        }
                    }
                    break;
                // Field 613 fills set_tutorial_lv through the SetTutorialLv.Req overload.
                case 613:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_set_tutorial_lv = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SetTutorialLv.Req tmp_set_tutorial_lv = instance.set_tutorial_lv;
                        noblesse.Packet.SetTutorialLv.Req out_set_tutorial_lv = Read(tmp_set_tutorial_lv, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_set_tutorial_lv, source);
                        noblesse.Packet.SetTutorialLv.Req prop = out_set_tutorial_lv;
                        if (prop != null)
                        {
                            instance.set_tutorial_lv = prop;
                        }
                    }
                    break;
                // Field 621 fills start_story_stage, the first of the four story fields from 621
                // to 624.
                case 621:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_start_story_stage = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StartStoryStage.Req tmp_start_story_stage = instance.start_story_stage;
                        noblesse.Packet.StartStoryStage.Req out_start_story_stage = Read(tmp_start_story_stage, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_start_story_stage, source);
                        noblesse.Packet.StartStoryStage.Req prop = out_start_story_stage;
                        if (prop != null)
                        {
                            instance.start_story_stage = prop;
                        }
                    }
                    break;
                // Field 622 fills end_story_stage using the EndStoryStage.Req overload.
                case 622:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_end_story_stage = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EndStoryStage.Req tmp_end_story_stage = instance.end_story_stage;
                        noblesse.Packet.EndStoryStage.Req out_end_story_stage = Read(tmp_end_story_stage, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_end_story_stage, source);
                        noblesse.Packet.EndStoryStage.Req prop = out_end_story_stage;
                        if (prop != null)
                        {
                            instance.end_story_stage = prop;
                        }
                    }
                    break;
                // Field 623 fills clear_stage_list. A null nested result keeps the prior value.
                case 623:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_clear_stage_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ClearStageList.Req tmp_clear_stage_list = instance.clear_stage_list;
                        noblesse.Packet.ClearStageList.Req out_clear_stage_list = Read(tmp_clear_stage_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_clear_stage_list, source);
                        noblesse.Packet.ClearStageList.Req prop = out_clear_stage_list;
                        if (prop != null)
                        {
                            instance.clear_stage_list = prop;
                        }
                    }
                    break;
                // Field 624 fills story_star_reward. Its declared type is StoryStartReward.Req,
                // and that type picks the Read overload.
                case 624:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_story_star_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StoryStartReward.Req tmp_story_star_reward = instance.story_star_reward;
                        noblesse.Packet.StoryStartReward.Req out_story_star_reward = Read(tmp_story_star_reward, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_story_star_reward, source);
                        noblesse.Packet.StoryStartReward.Req prop = out_story_star_reward;
                        if (prop != null)
                        {
                            instance.story_star_reward = prop;
                        }
                    }
                    break;
                // Field 631 fills start_daily_dungeon through the StartDailyDungeon.Req overload.
                case 631:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_start_daily_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StartDailyDungeon.Req tmp_start_daily_dungeon = instance.start_daily_dungeon;
                        noblesse.Packet.StartDailyDungeon.Req out_start_daily_dungeon = Read(tmp_start_daily_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_start_daily_dungeon, source);
                        noblesse.Packet.StartDailyDungeon.Req prop = out_start_daily_dungeon;
                        if (prop != null)
                        {
                            instance.start_daily_dungeon = prop;
                        }
                    }
                    break;
                // Field 632 fills end_daily_dungeon. It uses the same bracketing sequence as field
                // 631.
                case 632:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_end_daily_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EndDailyDungeon.Req tmp_end_daily_dungeon = instance.end_daily_dungeon;
                        noblesse.Packet.EndDailyDungeon.Req out_end_daily_dungeon = Read(tmp_end_daily_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_end_daily_dungeon, source);
                        noblesse.Packet.EndDailyDungeon.Req prop = out_end_daily_dungeon;
                        if (prop != null)
                        {
                            instance.end_daily_dungeon = prop;
                        }
                    }
                    break;
                // Field 641 fills start_wave_dungeon. Fields 641 to 645 and 648 have cases.
                case 641:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_start_wave_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StartWaveDungeon.Req tmp_start_wave_dungeon = instance.start_wave_dungeon;
                        noblesse.Packet.StartWaveDungeon.Req out_start_wave_dungeon = Read(tmp_start_wave_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_start_wave_dungeon, source);
                        noblesse.Packet.StartWaveDungeon.Req prop = out_start_wave_dungeon;
                        if (prop != null)
                        {
                            instance.start_wave_dungeon = prop;
                        }
                    }
                    break;
                // Field 642 fills end_wave_dungeon using the EndWaveDungeon.Req overload.
                case 642:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_end_wave_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EndWaveDungeon.Req tmp_end_wave_dungeon = instance.end_wave_dungeon;
                        noblesse.Packet.EndWaveDungeon.Req out_end_wave_dungeon = Read(tmp_end_wave_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_end_wave_dungeon, source);
                        noblesse.Packet.EndWaveDungeon.Req prop = out_end_wave_dungeon;
                        if (prop != null)
                        {
                            instance.end_wave_dungeon = prop;
                        }
                    }
                    break;
                // Field 643 fills wake_change. Repeated occurrences merge into one object.
                case 643:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_wake_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WakeChange.Req tmp_wake_change = instance.wake_change;
                        noblesse.Packet.WakeChange.Req out_wake_change = Read(tmp_wake_change, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_wake_change, source);
                        noblesse.Packet.WakeChange.Req prop = out_wake_change;
                        if (prop != null)
                        {
                            instance.wake_change = prop;
                        }
                    }
                    break;
                // Field 644 fills wave_dungeon_info through the WaveDungeonInfo.Req overload.
                case 644:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_wave_dungeon_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WaveDungeonInfo.Req tmp_wave_dungeon_info = instance.wave_dungeon_info;
                        noblesse.Packet.WaveDungeonInfo.Req out_wave_dungeon_info = Read(tmp_wave_dungeon_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_wave_dungeon_info, source);
                        noblesse.Packet.WaveDungeonInfo.Req prop = out_wave_dungeon_info;
                        if (prop != null)
                        {
                            instance.wave_dungeon_info = prop;
                        }
                    }
                    break;
                // Field 645 fills wave_dungeon_save. Fields 646 and 647 have no typed cases.
                case 645:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_wave_dungeon_save = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WaveDungeonSave.Req tmp_wave_dungeon_save = instance.wave_dungeon_save;
                        noblesse.Packet.WaveDungeonSave.Req out_wave_dungeon_save = Read(tmp_wave_dungeon_save, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_wave_dungeon_save, source);
                        noblesse.Packet.WaveDungeonSave.Req prop = out_wave_dungeon_save;
                        if (prop != null)
                        {
                            instance.wave_dungeon_save = prop;
                        }
                    }
                    break;
                // Field 648 fills wave_ranking_list using the WaveRankingList.Req overload.
                case 648:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_wave_ranking_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.WaveRankingList.Req tmp_wave_ranking_list = instance.wave_ranking_list;
                        noblesse.Packet.WaveRankingList.Req out_wave_ranking_list = Read(tmp_wave_ranking_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_wave_ranking_list, source);
                        noblesse.Packet.WaveRankingList.Req prop = out_wave_ranking_list;
                        if (prop != null)
                        {
                            instance.wave_ranking_list = prop;
                        }
                    }
                    break;
                // Field 651 fills start_tower_dungeon, which is paired by number with field 652.
                case 651:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_start_tower_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StartTowerDungeon.Req tmp_start_tower_dungeon = instance.start_tower_dungeon;
                        noblesse.Packet.StartTowerDungeon.Req out_start_tower_dungeon = Read(tmp_start_tower_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_start_tower_dungeon, source);
                        noblesse.Packet.StartTowerDungeon.Req prop = out_start_tower_dungeon;
                        if (prop != null)
                        {
                            instance.start_tower_dungeon = prop;
                        }
                    }
                    break;
                // Field 652 fills end_tower_dungeon through the EndTowerDungeon.Req overload.
                case 652:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_end_tower_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EndTowerDungeon.Req tmp_end_tower_dungeon = instance.end_tower_dungeon;
                        noblesse.Packet.EndTowerDungeon.Req out_end_tower_dungeon = Read(tmp_end_tower_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_end_tower_dungeon, source);
                        noblesse.Packet.EndTowerDungeon.Req prop = out_end_tower_dungeon;
                        if (prop != null)
                        {
                            instance.end_tower_dungeon = prop;
                        }
                    }
                    break;
                // Field 661 fills start_secret_dungeon. Field 663 has no typed case.
                case 661:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_start_secret_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StartSecretDungeon.Req tmp_start_secret_dungeon = instance.start_secret_dungeon;
                        noblesse.Packet.StartSecretDungeon.Req out_start_secret_dungeon = Read(tmp_start_secret_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_start_secret_dungeon, source);
                        noblesse.Packet.StartSecretDungeon.Req prop = out_start_secret_dungeon;
                        if (prop != null)
                        {
                            instance.start_secret_dungeon = prop;
                        }
                    }
                    break;
                // Field 662 fills end_secret_dungeon using the EndSecretDungeon.Req overload.
                case 662:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_end_secret_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EndSecretDungeon.Req tmp_end_secret_dungeon = instance.end_secret_dungeon;
                        noblesse.Packet.EndSecretDungeon.Req out_end_secret_dungeon = Read(tmp_end_secret_dungeon, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_end_secret_dungeon, source);
                        noblesse.Packet.EndSecretDungeon.Req prop = out_end_secret_dungeon;
                        if (prop != null)
                        {
                            instance.end_secret_dungeon = prop;
                        }
                    }
                    break;
                // Field 671 fills start_pvp. The overload is chosen by the StartPVP.Req type.
                case 671:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_start_pvp = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.StartPVP.Req tmp_start_pvp = instance.start_pvp;
                        noblesse.Packet.StartPVP.Req out_start_pvp = Read(tmp_start_pvp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_start_pvp, source);
                        noblesse.Packet.StartPVP.Req prop = out_start_pvp;
                        if (prop != null)
                        {
                            instance.start_pvp = prop;
                        }
                    }
                    break;
                // Field 672 fills end_pvp. Field 673 falls to extension data.
                case 672:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_end_pvp = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.EndPVP.Req tmp_end_pvp = instance.end_pvp;
                        noblesse.Packet.EndPVP.Req out_end_pvp = Read(tmp_end_pvp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_end_pvp, source);
                        noblesse.Packet.EndPVP.Req prop = out_end_pvp;
                        if (prop != null)
                        {
                            instance.end_pvp = prop;
                        }
                    }
                    break;
                // Field 674 fills get_pvp_list. Fields 675 to 677 have no cases.
                case 674:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_get_pvp_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GetPvpList.Req tmp_get_pvp_list = instance.get_pvp_list;
                        noblesse.Packet.GetPvpList.Req out_get_pvp_list = Read(tmp_get_pvp_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_get_pvp_list, source);
                        noblesse.Packet.GetPvpList.Req prop = out_get_pvp_list;
                        if (prop != null)
                        {
                            instance.get_pvp_list = prop;
                        }
                    }
                    break;
                // Field 678 fills friend_ship_fight through the FriendShipFight.Req overload.
                case 678:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_friend_ship_fight = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FriendShipFight.Req tmp_friend_ship_fight = instance.friend_ship_fight;
                        noblesse.Packet.FriendShipFight.Req out_friend_ship_fight = Read(tmp_friend_ship_fight, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_friend_ship_fight, source);
                        noblesse.Packet.FriendShipFight.Req prop = out_friend_ship_fight;
                        if (prop != null)
                        {
                            instance.friend_ship_fight = prop;
                        }
                    }
                    break;
                // Field 681 fills ferocious_battlefield_start. Only 681, 682 and 685 of the 68x
                // range are typed.
                case 681:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_ferocious_battlefield_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FerociousBattlefieldStart.Req tmp_ferocious_battlefield_start = instance.ferocious_battlefield_start;
                        noblesse.Packet.FerociousBattlefieldStart.Req out_ferocious_battlefield_start = Read(tmp_ferocious_battlefield_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_ferocious_battlefield_start, source);
                        noblesse.Packet.FerociousBattlefieldStart.Req prop = out_ferocious_battlefield_start;
                        if (prop != null)
                        {
                            instance.ferocious_battlefield_start = prop;
                        }
                    }
                    break;
                // Field 682 fills ferocious_battlefield_end using the FerociousBattlefieldEnd.Req
                // overload.
                case 682:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_ferocious_battlefield_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FerociousBattlefieldEnd.Req tmp_ferocious_battlefield_end = instance.ferocious_battlefield_end;
                        noblesse.Packet.FerociousBattlefieldEnd.Req out_ferocious_battlefield_end = Read(tmp_ferocious_battlefield_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_ferocious_battlefield_end, source);
                        noblesse.Packet.FerociousBattlefieldEnd.Req prop = out_ferocious_battlefield_end;
                        if (prop != null)
                        {
                            instance.ferocious_battlefield_end = prop;
                        }
                    }
                    break;
                // Field 685 fills ferocious_battlefield_ticket. Fields 683, 684 and 686 are kept
                // as extension data.
                case 685:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_ferocious_battlefield_ticket = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FerociousBattlefieldTicket.Req tmp_ferocious_battlefield_ticket = instance.ferocious_battlefield_ticket;
                        noblesse.Packet.FerociousBattlefieldTicket.Req out_ferocious_battlefield_ticket = Read(tmp_ferocious_battlefield_ticket, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_ferocious_battlefield_ticket, source);
                        noblesse.Packet.FerociousBattlefieldTicket.Req prop = out_ferocious_battlefield_ticket;
                        if (prop != null)
                        {
                            instance.ferocious_battlefield_ticket = prop;
                        }
                    }
                    break;
                // Field 691 fills power_warfare_combat_start. Field 694 is the only 69x number
                // without a case.
                case 691:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_power_warfare_combat_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PowerWarfareCombatStart.Req tmp_power_warfare_combat_start = instance.power_warfare_combat_start;
                        noblesse.Packet.PowerWarfareCombatStart.Req out_power_warfare_combat_start = Read(tmp_power_warfare_combat_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_combat_start, source);
                        noblesse.Packet.PowerWarfareCombatStart.Req prop = out_power_warfare_combat_start;
                        if (prop != null)
                        {
                            instance.power_warfare_combat_start = prop;
                        }
                    }
                    break;
                // Field 692 fills power_warfare_combat_end through the PowerWarfareCombatEnd.Req
                // overload.
                case 692:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_power_warfare_combat_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PowerWarfareCombatEnd.Req tmp_power_warfare_combat_end = instance.power_warfare_combat_end;
                        noblesse.Packet.PowerWarfareCombatEnd.Req out_power_warfare_combat_end = Read(tmp_power_warfare_combat_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_combat_end, source);
                        noblesse.Packet.PowerWarfareCombatEnd.Req prop = out_power_warfare_combat_end;
                        if (prop != null)
                        {
                            instance.power_warfare_combat_end = prop;
                        }
                    }
                    break;
                // Field 693 fills choice_of_power_warfare. An existing value is merged.
                case 693:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_choice_of_power_warfare = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.ChoiceOfPowerWarfare.Req tmp_choice_of_power_warfare = instance.choice_of_power_warfare;
                        noblesse.Packet.ChoiceOfPowerWarfare.Req out_choice_of_power_warfare = Read(tmp_choice_of_power_warfare, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_choice_of_power_warfare, source);
                        noblesse.Packet.ChoiceOfPowerWarfare.Req prop = out_choice_of_power_warfare;
                        if (prop != null)
                        {
                            instance.choice_of_power_warfare = prop;
                        }
                    }
                    break;
                // Field 695 fills power_warfare_rank using the PowerWarfareRank.Req overload.
                case 695:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_power_warfare_rank = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PowerWarfareRank.Req tmp_power_warfare_rank = instance.power_warfare_rank;
                        noblesse.Packet.PowerWarfareRank.Req out_power_warfare_rank = Read(tmp_power_warfare_rank, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_rank, source);
                        noblesse.Packet.PowerWarfareRank.Req prop = out_power_warfare_rank;
                        if (prop != null)
                        {
                            instance.power_warfare_rank = prop;
                        }
                    }
                    break;
                // Field 696 fills power_warfare_zone_info, the last typed field in the 69x range.
                case 696:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_power_warfare_zone_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PowerWarfareZoneInfo.Req tmp_power_warfare_zone_info = instance.power_warfare_zone_info;
                        noblesse.Packet.PowerWarfareZoneInfo.Req out_power_warfare_zone_info = Read(tmp_power_warfare_zone_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_zone_info, source);
                        noblesse.Packet.PowerWarfareZoneInfo.Req prop = out_power_warfare_zone_info;
                        if (prop != null)
                        {
                            instance.power_warfare_zone_info = prop;
                        }
                    }
                    break;
                // Field 811 fills create_guild. Fields 812 to 814 have no typed cases.
                case 811:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_create_guild = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.CreateGuild.Req tmp_create_guild = instance.create_guild;
                        noblesse.Packet.CreateGuild.Req out_create_guild = Read(tmp_create_guild, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_create_guild, source);
                        noblesse.Packet.CreateGuild.Req prop = out_create_guild;
                        if (prop != null)
                        {
                            instance.create_guild = prop;
                        }
                    }
                    break;
                // Field 815 fills find_guild_info through the FindGuildInfo.Req overload.
                case 815:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_find_guild_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.FindGuildInfo.Req tmp_find_guild_info = instance.find_guild_info;
                        noblesse.Packet.FindGuildInfo.Req out_find_guild_info = Read(tmp_find_guild_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_find_guild_info, source);
                        noblesse.Packet.FindGuildInfo.Req prop = out_find_guild_info;
                        if (prop != null)
                        {
                            instance.find_guild_info = prop;
                        }
                    }
                    break;
                // Field 821 fills guild_accept. Fields 821 to 832 each have a case.
                case 821:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_accept = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildAccept.Req tmp_guild_accept = instance.guild_accept;
                        noblesse.Packet.GuildAccept.Req out_guild_accept = Read(tmp_guild_accept, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_accept, source);
                        noblesse.Packet.GuildAccept.Req prop = out_guild_accept;
                        if (prop != null)
                        {
                            instance.guild_accept = prop;
                        }
                    }
                    break;
                // Field 822 fills guild_attend using the GuildAttend.Req overload.
                case 822:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_attend = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildAttend.Req tmp_guild_attend = instance.guild_attend;
                        noblesse.Packet.GuildAttend.Req out_guild_attend = Read(tmp_guild_attend, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_attend, source);
                        noblesse.Packet.GuildAttend.Req prop = out_guild_attend;
                        if (prop != null)
                        {
                            instance.guild_attend = prop;
                        }
                    }
                    break;
                // Field 823 fills guild_change_grade. A null nested result keeps the earlier
                // value.
                case 823:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_change_grade = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildChangeGrade.Req tmp_guild_change_grade = instance.guild_change_grade;
                        noblesse.Packet.GuildChangeGrade.Req out_guild_change_grade = Read(tmp_guild_change_grade, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_change_grade, source);
                        noblesse.Packet.GuildChangeGrade.Req prop = out_guild_change_grade;
                        if (prop != null)
                        {
                            instance.guild_change_grade = prop;
                        }
                    }
                    break;
                // Field 824 fills guild_detail_info through the GuildDetailInfo.Req overload.
                case 824:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_detail_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildDetailInfo.Req tmp_guild_detail_info = instance.guild_detail_info;
                        noblesse.Packet.GuildDetailInfo.Req out_guild_detail_info = Read(tmp_guild_detail_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_detail_info, source);
                        noblesse.Packet.GuildDetailInfo.Req prop = out_guild_detail_info;
                        if (prop != null)
                        {
                            instance.guild_detail_info = prop;
                        }
                    }
                    break;
                // Field 825 fills guild_edit_join_option. Repeated occurrences merge.
                case 825:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_edit_join_option = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildEditJoinOption.Req tmp_guild_edit_join_option = instance.guild_edit_join_option;
                        noblesse.Packet.GuildEditJoinOption.Req out_guild_edit_join_option = Read(tmp_guild_edit_join_option, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_edit_join_option, source);
                        noblesse.Packet.GuildEditJoinOption.Req prop = out_guild_edit_join_option;
                        if (prop != null)
                        {
                            instance.guild_edit_join_option = prop;
                        }
                    }
                    break;
                // Field 826 fills guild_emblem_change using the GuildEmblemChange.Req overload.
                case 826:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_emblem_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildEmblemChange.Req tmp_guild_emblem_change = instance.guild_emblem_change;
                        noblesse.Packet.GuildEmblemChange.Req out_guild_emblem_change = Read(tmp_guild_emblem_change, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_emblem_change, source);
                        noblesse.Packet.GuildEmblemChange.Req prop = out_guild_emblem_change;
                        if (prop != null)
                        {
                            instance.guild_emblem_change = prop;
                        }
                    }
                    break;
                // Field 827 fills guild_join. It uses the same sub-item bracketing as its
                // neighbours.
                case 827:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_join = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildJoin.Req tmp_guild_join = instance.guild_join;
                        noblesse.Packet.GuildJoin.Req out_guild_join = Read(tmp_guild_join, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_join, source);
                        noblesse.Packet.GuildJoin.Req prop = out_guild_join;
                        if (prop != null)
                        {
                            instance.guild_join = prop;
                        }
                    }
                    break;
                // Field 828 fills guild_list through the GuildList.Req overload.
                case 828:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildList.Req tmp_guild_list = instance.guild_list;
                        noblesse.Packet.GuildList.Req out_guild_list = Read(tmp_guild_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_list, source);
                        noblesse.Packet.GuildList.Req prop = out_guild_list;
                        if (prop != null)
                        {
                            instance.guild_list = prop;
                        }
                    }
                    break;
                // Field 829 fills guild_master_change. The existing property is passed in for
                // merging.
                case 829:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_master_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildMasterChange.Req tmp_guild_master_change = instance.guild_master_change;
                        noblesse.Packet.GuildMasterChange.Req out_guild_master_change = Read(tmp_guild_master_change, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_master_change, source);
                        noblesse.Packet.GuildMasterChange.Req prop = out_guild_master_change;
                        if (prop != null)
                        {
                            instance.guild_master_change = prop;
                        }
                    }
                    break;
                // Field 830 fills guild_msg_edit using the GuildMsgEdit.Req overload.
                case 830:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_msg_edit = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildMsgEdit.Req tmp_guild_msg_edit = instance.guild_msg_edit;
                        noblesse.Packet.GuildMsgEdit.Req out_guild_msg_edit = Read(tmp_guild_msg_edit, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_msg_edit, source);
                        noblesse.Packet.GuildMsgEdit.Req prop = out_guild_msg_edit;
                        if (prop != null)
                        {
                            instance.guild_msg_edit = prop;
                        }
                    }
                    break;
                // Field 831 fills guild_name_change, paired by number with field 832.
                case 831:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_name_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildNameChange.Req tmp_guild_name_change = instance.guild_name_change;
                        noblesse.Packet.GuildNameChange.Req out_guild_name_change = Read(tmp_guild_name_change, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_name_change, source);
                        noblesse.Packet.GuildNameChange.Req prop = out_guild_name_change;
                        if (prop != null)
                        {
                            instance.guild_name_change = prop;
                        }
                    }
                    break;
                // Field 832 fills guild_name_check. Field 833 has no case.
                case 832:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_name_check = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildNameCheck.Req tmp_guild_name_check = instance.guild_name_check;
                        noblesse.Packet.GuildNameCheck.Req out_guild_name_check = Read(tmp_guild_name_check, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_name_check, source);
                        noblesse.Packet.GuildNameCheck.Req prop = out_guild_name_check;
                        if (prop != null)
                        {
                            instance.guild_name_check = prop;
                        }
                    }
                    break;
                // Field 834 fills guild_notify_edit. Fields 835 and 836 fall to extension data.
                case 834:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_notify_edit = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildNotifyEdit.Req tmp_guild_notify_edit = instance.guild_notify_edit;
                        noblesse.Packet.GuildNotifyEdit.Req out_guild_notify_edit = Read(tmp_guild_notify_edit, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_notify_edit, source);
                        noblesse.Packet.GuildNotifyEdit.Req prop = out_guild_notify_edit;
                        if (prop != null)
                        {
                            instance.guild_notify_edit = prop;
                        }
                    }
                    break;
                // Field 837 fills guild_member_kick through the GuildMemberKick.Req overload.
                case 837:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_member_kick = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildMemberKick.Req tmp_guild_member_kick = instance.guild_member_kick;
                        noblesse.Packet.GuildMemberKick.Req out_guild_member_kick = Read(tmp_guild_member_kick, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_member_kick, source);
                        noblesse.Packet.GuildMemberKick.Req prop = out_guild_member_kick;
                        if (prop != null)
                        {
                            instance.guild_member_kick = prop;
                        }
                    }
                    break;
                // Field 838 fills guild_member_msg_edit. Field 839 has no typed case.
                case 838:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_member_msg_edit = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildMemberMsgEdit.Req tmp_guild_member_msg_edit = instance.guild_member_msg_edit;
                        noblesse.Packet.GuildMemberMsgEdit.Req out_guild_member_msg_edit = Read(tmp_guild_member_msg_edit, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_member_msg_edit, source);
                        noblesse.Packet.GuildMemberMsgEdit.Req prop = out_guild_member_msg_edit;
                        if (prop != null)
                        {
                            instance.guild_member_msg_edit = prop;
                        }
                    }
                    break;
                // Field 841 fills guild_raid_start. Of the 84x range, only 841, 842 and 844 are
                // typed.
                case 841:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_raid_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildRaidStart.Req tmp_guild_raid_start = instance.guild_raid_start;
                        noblesse.Packet.GuildRaidStart.Req out_guild_raid_start = Read(tmp_guild_raid_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_raid_start, source);
                        noblesse.Packet.GuildRaidStart.Req prop = out_guild_raid_start;
                        if (prop != null)
                        {
                            instance.guild_raid_start = prop;
                        }
                    }
                    break;
                // Field 842 fills guild_raid_end using the GuildRaidEnd.Req overload.
                case 842:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_raid_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildRaidEnd.Req tmp_guild_raid_end = instance.guild_raid_end;
                        noblesse.Packet.GuildRaidEnd.Req out_guild_raid_end = Read(tmp_guild_raid_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_raid_end, source);
                        noblesse.Packet.GuildRaidEnd.Req prop = out_guild_raid_end;
                        if (prop != null)
                        {
                            instance.guild_raid_end = prop;
                        }
                    }
                    break;
                // Field 844 fills guild_raid_hero_add. Fields 843 and 845 to 847 have no cases.
                case 844:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_raid_hero_add = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildRaidHeroAdd.Req tmp_guild_raid_hero_add = instance.guild_raid_hero_add;
                        noblesse.Packet.GuildRaidHeroAdd.Req out_guild_raid_hero_add = Read(tmp_guild_raid_hero_add, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_raid_hero_add, source);
                        noblesse.Packet.GuildRaidHeroAdd.Req prop = out_guild_raid_hero_add;
                        if (prop != null)
                        {
                            instance.guild_raid_hero_add = prop;
                        }
                    }
                    break;
                // Field 856 fills guild_battle_daily_log. Fields 851 to 855 are kept as extension
                // data.
                case 856:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_battle_daily_log = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildBattleDailyLog.Req tmp_guild_battle_daily_log = instance.guild_battle_daily_log;
                        noblesse.Packet.GuildBattleDailyLog.Req out_guild_battle_daily_log = Read(tmp_guild_battle_daily_log, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_daily_log, source);
                        noblesse.Packet.GuildBattleDailyLog.Req prop = out_guild_battle_daily_log;
                        if (prop != null)
                        {
                            instance.guild_battle_daily_log = prop;
                        }
                    }
                    break;
                // Field 858 fills save_guild_battle_position. Field 857 has no case.
                case 858:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_save_guild_battle_position = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.SaveGuildBattlePosition.Req tmp_save_guild_battle_position = instance.save_guild_battle_position;
                        noblesse.Packet.SaveGuildBattlePosition.Req out_save_guild_battle_position = Read(tmp_save_guild_battle_position, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_save_guild_battle_position, source);
                        noblesse.Packet.SaveGuildBattlePosition.Req prop = out_save_guild_battle_position;
                        if (prop != null)
                        {
                            instance.save_guild_battle_position = prop;
                        }
                    }
                    break;
                // Field 861 fills guild_battle_member_combat_start. Fields 861 to 863 are all
                // typed.
                case 861:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_battle_member_combat_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildBattleMemberCombatStart.Req tmp_guild_battle_member_combat_start = instance.guild_battle_member_combat_start;
                        noblesse.Packet.GuildBattleMemberCombatStart.Req out_guild_battle_member_combat_start = Read(tmp_guild_battle_member_combat_start, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_member_combat_start, source);
                        noblesse.Packet.GuildBattleMemberCombatStart.Req prop = out_guild_battle_member_combat_start;
                        if (prop != null)
                        {
                            instance.guild_battle_member_combat_start = prop;
                        }
                    }
                    break;
                // Field 862 fills guild_battle_member_combat_end through its own Req overload.
                case 862:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_battle_member_combat_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildBattleMemberCombatEnd.Req tmp_guild_battle_member_combat_end = instance.guild_battle_member_combat_end;
                        noblesse.Packet.GuildBattleMemberCombatEnd.Req out_guild_battle_member_combat_end = Read(tmp_guild_battle_member_combat_end, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_member_combat_end, source);
                        noblesse.Packet.GuildBattleMemberCombatEnd.Req prop = out_guild_battle_member_combat_end;
                        if (prop != null)
                        {
                            instance.guild_battle_member_combat_end = prop;
                        }
                    }
                    break;
                // Field 863 fills guild_battle_member_combat_info. A null nested result keeps the
                // current value.
                case 863:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_guild_battle_member_combat_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.GuildBattleMemberCombatInfo.Req tmp_guild_battle_member_combat_info = instance.guild_battle_member_combat_info;
                        noblesse.Packet.GuildBattleMemberCombatInfo.Req out_guild_battle_member_combat_info = Read(tmp_guild_battle_member_combat_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_member_combat_info, source);
                        noblesse.Packet.GuildBattleMemberCombatInfo.Req prop = out_guild_battle_member_combat_info;
                        if (prop != null)
                        {
                            instance.guild_battle_member_combat_info = prop;
                        }
                    }
                    break;
                // Field 901 fills buy_shop. Field 902 has no typed case.
                case 901:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_buy_shop = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.BuyShop.Req tmp_buy_shop = instance.buy_shop;
                        noblesse.Packet.BuyShop.Req out_buy_shop = Read(tmp_buy_shop, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_buy_shop, source);
                        noblesse.Packet.BuyShop.Req prop = out_buy_shop;
                        if (prop != null)
                        {
                            instance.buy_shop = prop;
                        }
                    }
                    break;
                // Field 906 fills reward_package_item using the RewardPackageItem.Req overload.
                case 906:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_reward_package_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.RewardPackageItem.Req tmp_reward_package_item = instance.reward_package_item;
                        noblesse.Packet.RewardPackageItem.Req out_reward_package_item = Read(tmp_reward_package_item, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_reward_package_item, source);
                        noblesse.Packet.RewardPackageItem.Req prop = out_reward_package_item;
                        if (prop != null)
                        {
                            instance.reward_package_item = prop;
                        }
                    }
                    break;
                // Field 907 fills package_shop_list. Repeated occurrences merge.
                case 907:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_package_shop_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PackageShopList.Req tmp_package_shop_list = instance.package_shop_list;
                        noblesse.Packet.PackageShopList.Req out_package_shop_list = Read(tmp_package_shop_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_package_shop_list, source);
                        noblesse.Packet.PackageShopList.Req prop = out_package_shop_list;
                        if (prop != null)
                        {
                            instance.package_shop_list = prop;
                        }
                    }
                    break;
                // Field 908 fills package_take_list through the PackageTakeList.Req overload.
                case 908:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_package_take_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PackageTakeList.Req tmp_package_take_list = instance.package_take_list;
                        noblesse.Packet.PackageTakeList.Req out_package_take_list = Read(tmp_package_take_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_package_take_list, source);
                        noblesse.Packet.PackageTakeList.Req prop = out_package_take_list;
                        if (prop != null)
                        {
                            instance.package_take_list = prop;
                        }
                    }
                    break;
                // Field 911 fills purchase_list. Fields 911 to 914 are all typed.
                case 911:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_purchase_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PurchaseList.Req tmp_purchase_list = instance.purchase_list;
                        noblesse.Packet.PurchaseList.Req out_purchase_list = Read(tmp_purchase_list, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_purchase_list, source);
                        noblesse.Packet.PurchaseList.Req prop = out_purchase_list;
                        if (prop != null)
                        {
                            instance.purchase_list = prop;
                        }
                    }
                    break;
                // Field 912 fills purchase_make using the PurchaseMake.Req overload.
                case 912:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_purchase_make = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PurchaseMake.Req tmp_purchase_make = instance.purchase_make;
                        noblesse.Packet.PurchaseMake.Req out_purchase_make = Read(tmp_purchase_make, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_purchase_make, source);
                        noblesse.Packet.PurchaseMake.Req prop = out_purchase_make;
                        if (prop != null)
                        {
                            instance.purchase_make = prop;
                        }
                    }
                    break;
                // Field 913 fills purchase_info. It uses the same bracketing as every sub-message
                // case.
                case 913:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    ProtoBuf.SubItemToken token_purchase_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PurchaseInfo.Req tmp_purchase_info = instance.purchase_info;
                        noblesse.Packet.PurchaseInfo.Req out_purchase_info = Read(tmp_purchase_info, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_purchase_info, source);
                        noblesse.Packet.PurchaseInfo.Req prop = out_purchase_info;
                        if (prop != null)
                        {
                            instance.purchase_info = prop;
                        }
                    }
                    break;
                // Field 914 fills purchase_take, the highest typed field number in this reader.
                case 914:
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The token from StartSubItem is tied to this one nested read and is closed
                    // just below by EndSubItem.
                    ProtoBuf.SubItemToken token_purchase_take = ProtoBuf.ProtoReader.StartSubItem(source);
                    {
                        noblesse.Packet.PurchaseTake.Req tmp_purchase_take = instance.purchase_take;
                        // The PurchaseTake.Req type of the argument picks the matching Read
                        // overload.
                        noblesse.Packet.PurchaseTake.Req out_purchase_take = Read(tmp_purchase_take, source);
                        ProtoBuf.ProtoReader.EndSubItem(token_purchase_take, source);
                        noblesse.Packet.PurchaseTake.Req prop = out_purchase_take;
                        // Keep-if-not-null rule: purchase_take changes only when the nested read
                        // produced an object.
                        if (prop != null)
                        {
                            instance.purchase_take = prop;
                        }
                    }
                    break;
                // Field numbers with no case, such as 4, 102, 211 or 409, end up here. Their raw
                // bytes are preserved on the instance instead of being dropped or rejected.
                default:
                    // The instance must exist before extension data can be attached to it, so
                    // unknown-only messages still create it.
                    if (instance == null)
                    {
                        instance = new noblesse.Req();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // AppendExtensionData consumes the whole field, whatever its wire type, so the
                    // next header read starts at the correct position.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // This is reached when the stream held no fields at all and the caller passed null. An
        // empty message still yields an empty Req instead of null.
        if (instance == null)
        {
            instance = new noblesse.Req();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // This returns either the caller's own object with fields merged in or a newly created
        // one; callers should use the return value and not rely on the argument.
        return instance;
    }
}
