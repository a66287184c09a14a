/*
 * Reads and writes several game message types in the protobuf wire format, using protobuf-net's
 * ProtoReader and ProtoWriter inside a TypeModel subclass. Each Write emits the non-default
 * members in ascending field-number order and then any stored extension data. Each Read loops over
 * field headers, branches on the field number and stores unrecognised fields as extension data.
 * Nested messages go to the Read or Write overload for their type, bracketed by StartSubItem and
 * EndSubItem so their length is framed. Reads create the target object lazily and register it with
 * NoteObject before filling it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;
using melrano;

public sealed partial class PbMethodSerializer : TypeModel {
	/// <summary>
	/// Builds or fills a PbListTopUser. Field 1 is read as an Int32 into tabId, field 2 as a run of
	/// length-delimited PbTopUsers sub-messages, and any other field is kept as extension data. The
	/// result is non-null even when the stream holds no fields.
	/// </summary>
	private static PbListTopUser Read(PbListTopUser instance, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			int fieldNumber;
			// The nested tests check field numbers from 1 upward, so any number other than 1 or 2
			// reaches the innermost branch.
			if (field != 1) {
				if (field != 2) {
					// The object is created only when the first field needs it, so an instance
					// passed in by the caller is filled rather than replaced. NoteObject registers
					// the new object with the reader before any of its content is read.
					if (instance == null) {
						PbListTopUser created = new PbListTopUser();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					// Unknown fields are kept on the instance so that a Write for the same type
					// can append them again.
					reader.AppendExtensionData(instance);
				} else {
					if (instance == null) {
						PbListTopUser created = new PbListTopUser();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					List<PbTopUsers> list = instance.aTop;
					if (list == null)
						list = new List<PbTopUsers>();
					// Entries of a repeated field arrive as separate headers with the same number.
					// TryReadFieldHeader consumes the next header only when it matches, so three
					// back-to-back field-2 entries are drained in one pass, and a different field
					// returns control to the outer loop.
					fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element starts from null rather than reusing an earlier element.
						PbTopUsers item = Read((PbTopUsers)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (instance == null) {
					PbListTopUser created = new PbListTopUser();
					ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				// A repeated field 1 overwrites tabId, so the last value read wins.
				instance.tabId = reader.ReadInt32();
			}
		}
		// When the message is empty the loop never creates the object, so it is created here;
		// callers therefore never receive null.
		if (instance == null) {
			PbListTopUser result = new PbListTopUser();
			ProtoReader.NoteObject(result, reader);
			instance = result;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbMyTrialTeam. Each curTeam value becomes its own field-1 varint, each aHero entry
	/// becomes a field-2 sub-message, and extension data follows. Null lists write nothing.
	/// </summary>
	private static void Write(PbMyTrialTeam instance, ProtoWriter writer) {
		// An instance of a derived type makes this throw, because this method emits only the
		// members declared on PbMyTrialTeam.
		if (instance.GetType() != typeof(PbMyTrialTeam)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PbMyTrialTeam), instance.GetType());
		}
		List<int> curTeam = instance.curTeam;
		if (curTeam != null) {
			foreach (int member in curTeam) {
				// One header per element gives the unpacked form. A team of [5, 9] becomes two
				// field-1 entries, each a header byte 0x08 followed by the varint.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(member, writer);
			}
		}
		List<PbHero> heroes = instance.aHero;
		if (heroes != null) {
			foreach (PbHero hero in heroes) {
				// WireType.String marks the length-delimited form. StartSubItem opens the length
				// prefix that EndSubItem completes once the PbHero body is written, so the two
				// calls must stay paired around the nested Write.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(hero, writer);
				Write(hero, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data goes after all known fields, so unknown fields captured by a Read are
		// written out again.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a PbMyTrialTeam. Field 1 supplies integer team values, field 2 supplies PbHero
	/// sub-messages, and anything else goes to extension data.
	/// </summary>
	private static PbMyTrialTeam Read(PbMyTrialTeam instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			List<int> list;
			int fieldNumber;
			if (field != 1) {
				if (field != 2) {
					if (instance == null) {
						PbMyTrialTeam created = new PbMyTrialTeam();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					reader.AppendExtensionData(instance);
				} else {
					if (instance == null) {
						PbMyTrialTeam created = new PbMyTrialTeam();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					List<PbHero> heroes = instance.aHero;
					if (heroes == null)
						heroes = new List<PbHero>();
					// Same run-draining loop as for field 2 of PbListTopUser: consecutive field-2
					// headers are consumed here, one PbHero per header.
					fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						PbHero item = Read((PbHero)null, reader);
						ProtoReader.EndSubItem(token, reader);
						heroes.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (instance == null) {
					PbMyTrialTeam created = new PbMyTrialTeam();
					ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				list = instance.curTeam;
				if (list == null)
					list = new List<int>();
				// Field 1 is accepted in two encodings: unpacked varints with one header each, or
				// a packed length-delimited block holding several varints. The wire type of the
				// header just read selects the branch; for example, header byte 0x0A (field 1,
				// wire type 2) takes the packed branch.
				if (reader.WireType != WireType.String) {
					fieldNumber = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue stays true until the packed block's bytes are used up, so a
					// block of three varints adds three values.
					while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
		}
		if (instance == null) {
			PbMyTrialTeam result = new PbMyTrialTeam();
			ProtoReader.NoteObject(result, reader);
			instance = result;
		}
		return instance;
	}

	/// <summary>
	/// Writes fields 1 to 7 of a PbNewHero in order, skipping each member that holds its default:
	/// zero for ints, false for isGhost, null for aValue. A hero with only id = 12 set emits just
	/// field 3 (header byte 0x18, then 12) plus any extension data.
	/// </summary>
	private static void Write(PbNewHero instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(PbNewHero)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PbNewHero), instance.GetType());
		}
		int team = instance.team;
		if (team != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(team, writer);
		}
		int pos = instance.pos;
		if (pos != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(pos, writer);
		}
		int id = instance.id;
		if (id != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int hp = instance.hp;
		if (hp != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hp, writer);
		}
		int anger = instance.anger;
		if (anger != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(anger, writer);
		}
		bool isGhost = instance.isGhost;
		if (isGhost) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isGhost, writer);
		}
		// aValue is written as a nested length-delimited message through the CommonVector writer.
		CommonVector aValue = instance.aValue;
		if (aValue != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(aValue, writer);
			Write(aValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a PbNewHero by testing the field number in nested order. Fields 1 to 5 fill the int
	/// members, 6 fills isGhost, 7 fills aValue, and other fields go to extension data. A repeated
	/// scalar field overwrites the earlier value.
	/// </summary>
	private static PbNewHero Read(PbNewHero instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (field != 7) {
										if (instance == null) {
											PbNewHero created = new PbNewHero();
											ProtoReader.NoteObject(created, reader);
											instance = created;
										}
										reader.AppendExtensionData(instance);
									} else {
										if (instance == null) {
											PbNewHero created = new PbNewHero();
											ProtoReader.NoteObject(created, reader);
											instance = created;
										}
										// The current aValue is passed to the nested read so that
										// read can build on it, and the member is replaced only
										// when the result is non-null.
										CommonVector aValue = instance.aValue;
										SubItemToken token = ProtoReader.StartSubItem(reader);
										CommonVector read = Read(aValue, reader);
										ProtoReader.EndSubItem(token, reader);
										if (read != null) {
											instance.aValue = read;
										}
									}
								} else {
									if (instance == null) {
										PbNewHero created = new PbNewHero();
										ProtoReader.NoteObject(created, reader);
										instance = created;
									}
									instance.isGhost = reader.ReadBoolean();
								}
							} else {
								if (instance == null) {
									PbNewHero created = new PbNewHero();
									ProtoReader.NoteObject(created, reader);
									instance = created;
								}
								instance.anger = reader.ReadInt32();
							}
						} else {
							if (instance == null) {
								PbNewHero created = new PbNewHero();
								ProtoReader.NoteObject(created, reader);
								instance = created;
							}
							instance.hp = reader.ReadInt32();
						}
					} else {
						if (instance == null) {
							PbNewHero created = new PbNewHero();
							ProtoReader.NoteObject(created, reader);
							instance = created;
						}
						instance.id = reader.ReadInt32();
					}
				} else {
					if (instance == null) {
						PbNewHero created = new PbNewHero();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.pos = reader.ReadInt32();
				}
			} else {
				if (instance == null) {
					PbNewHero created = new PbNewHero();
					ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				instance.team = reader.ReadInt32();
			}
		}
		if (instance == null) {
			PbNewHero result = new PbNewHero();
			ProtoReader.NoteObject(result, reader);
			instance = result;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbScroll. id, number and type are written as varints when non-zero, and name and
	/// desc as length-delimited strings when set; extension data follows.
	/// </summary>
	private static void Write(PbScroll instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(PbScroll)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PbScroll), instance.GetType());
		}
		int id = instance.id;
		if (id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		string name = instance.name;
		// Null and the empty string both count as unset and are skipped.
		if (name != null && !(name == "")) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		string desc = instance.desc;
		if (desc != null && !(desc == "")) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(desc, writer);
		}
		int number = instance.number;
		if (number != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(number, writer);
		}
		int type = instance.type;
		if (type != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a PbScroll. Fields 1, 4 and 5 are Int32 values, fields 2 and 3 are strings, and other
	/// fields go to extension data.
	/// </summary>
	private static PbScroll Read(PbScroll instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			string text;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (instance == null) {
									PbScroll created = new PbScroll();
									ProtoReader.NoteObject(created, reader);
									instance = created;
								}
								reader.AppendExtensionData(instance);
							} else {
								if (instance == null) {
									PbScroll created = new PbScroll();
									ProtoReader.NoteObject(created, reader);
									instance = created;
								}
								instance.type = reader.ReadInt32();
							}
						} else {
							if (instance == null) {
								PbScroll created = new PbScroll();
								ProtoReader.NoteObject(created, reader);
								instance = created;
							}
							instance.number = reader.ReadInt32();
						}
					} else {
						if (instance == null) {
							PbScroll created = new PbScroll();
							ProtoReader.NoteObject(created, reader);
							instance = created;
						}
						// desc is assigned only for a non-null ReadString result, so a null result
						// keeps the earlier text. Field 2 follows the same rule for name.
						text = reader.ReadString();
						if (text != null) {
							instance.desc = text;
						}
					}
				} else {
					if (instance == null) {
						PbScroll created = new PbScroll();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					text = reader.ReadString();
					if (text != null) {
						instance.name = text;
					}
				}
			} else {
				if (instance == null) {
					PbScroll created = new PbScroll();
					ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				instance.id = reader.ReadInt32();
			}
		}
		if (instance == null) {
			PbScroll result = new PbScroll();
			ProtoReader.NoteObject(result, reader);
			instance = result;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbSlot. hero is written as one field-1 sub-message, then every skill, item and gem
	/// entry as a repeated sub-message under fields 2, 3 and 4, each through the writer for its
	/// element type.
	/// </summary>
	private static void Write(PbSlot instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(PbSlot)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PbSlot), instance.GetType());
		}
		PbHero hero = instance.hero;
		if (hero != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(hero, writer);
			Write(hero, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		List<PbKungfu> skills = instance.skill;
		if (skills != null) {
			foreach (PbKungfu skill in skills) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(skill, writer);
				Write(skill, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PbItem> items = instance.item;
		if (items != null) {
			foreach (PbItem item in items) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<PbGem> gems = instance.gem;
		if (gems != null) {
			foreach (PbGem gem in gems) {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(gem, writer);
				Write(gem, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a PbSlot. Field 1 fills hero, and fields 2 to 4 are runs of PbKungfu, PbItem and PbGem
	/// sub-messages, each run drained in its own inner loop.
	/// </summary>
	private static PbSlot Read(PbSlot instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int fieldNumber;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (instance == null) {
								PbSlot created = new PbSlot();
								ProtoReader.NoteObject(created, reader);
								instance = created;
							}
							reader.AppendExtensionData(instance);
						} else {
							if (instance == null) {
								PbSlot created = new PbSlot();
								ProtoReader.NoteObject(created, reader);
								instance = created;
							}
							List<PbGem> list = instance.gem;
							if (list == null)
								list = new List<PbGem>();
							fieldNumber = reader.FieldNumber;
							do {
								SubItemToken token = ProtoReader.StartSubItem(reader);
								PbGem item = Read((PbGem)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
					} else {
						if (instance == null) {
							PbSlot created = new PbSlot();
							ProtoReader.NoteObject(created, reader);
							instance = created;
						}
						List<PbItem> list = instance.item;
						if (list == null)
							list = new List<PbItem>();
						fieldNumber = reader.FieldNumber;
						do {
							SubItemToken token = ProtoReader.StartSubItem(reader);
							PbItem item = Read((PbItem)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
				} else {
					if (instance == null) {
						PbSlot created = new PbSlot();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					List<PbKungfu> list = instance.skill;
					if (list == null)
						list = new List<PbKungfu>();
					fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						PbKungfu item = Read((PbKungfu)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (instance == null) {
					PbSlot created = new PbSlot();
					ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				// The existing hero is passed to the nested read and replaced only by a non-null
				// result, so a repeated field 1 hands the same hero object to the second read.
				PbHero hero = instance.hero;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				PbHero readHero = Read(hero, reader);
				ProtoReader.EndSubItem(token, reader);
				if (readHero != null) {
					instance.hero = readHero;
				}
			}
		}
		if (instance == null) {
			PbSlot result = new PbSlot();
			ProtoReader.NoteObject(result, reader);
			instance = result;
		}
		return instance;
	}

	/// <summary>
	/// Writes the eleven fields of a PbStage in numeric order. Fields 1 and 2 are strings; 3 to 5,
	/// 8, 10 and 11 are varints; awards (6) and heroId (7) are repeated unpacked varints; aHero (9)
	/// is a run of PbHero sub-messages.
	/// </summary>
	private static void Write(PbStage instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(PbStage)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PbStage), instance.GetType());
		}
		string username = instance.username;
		if (username != null && !(username == "")) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(username, writer);
		}
		string screenname = instance.screenname;
		if (screenname != null && !(screenname == "")) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(screenname, writer);
		}
		int vip = instance.vip;
		if (vip != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(vip, writer);
		}
		int level = instance.level;
		if (level != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		int rankPvp = instance.rankPvp;
		if (rankPvp != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rankPvp, writer);
		}
		List<int> awards = instance.awards;
		if (awards != null) {
			foreach (int award in awards) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(award, writer);
			}
		}
		List<int> heroId = instance.heroId;
		if (heroId != null) {
			foreach (int id in heroId) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}
		// atkPower is the only 64-bit member. WriteInt64 encodes it as a varint, so a value above
		// the int range such as 3000000000 still fits, in five bytes.
		long atkPower = instance.atkPower;
		if (atkPower != 0L) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(atkPower, writer);
		}
		List<PbHero> aHero = instance.aHero;
		if (aHero != null) {
			foreach (PbHero hero in aHero) {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(hero, writer);
				Write(hero, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int serverId = instance.serverId;
		if (serverId != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(serverId, writer);
		}
		int avatar = instance.avatar;
		if (avatar != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avatar, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a PbStage through an eleven-level chain of field-number tests. Numbers outside 1 to 11
	/// are stored as extension data.
	/// </summary>
	private static PbStage Read(PbStage instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int fieldNumber;
			string text;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (field != 7) {
										if (field != 8) {
											if (field != 9) {
												if (field != 10) {
													if (field != 11) {
														if (instance == null) {
															PbStage created = new PbStage();
															ProtoReader.NoteObject(created, reader);
															instance = created;
														}
														reader.AppendExtensionData(instance);
													} else {
														if (instance == null) {
															PbStage created = new PbStage();
															ProtoReader.NoteObject(created, reader);
															instance = created;
														}
														instance.avatar = reader.ReadInt32();
													}
												} else {
													if (instance == null) {
														PbStage created = new PbStage();
														ProtoReader.NoteObject(created, reader);
														instance = created;
													}
													instance.serverId = reader.ReadInt32();
												}
											} else {
												if (instance == null) {
													PbStage created = new PbStage();
													ProtoReader.NoteObject(created, reader);
													instance = created;
												}
												List<PbHero> list = instance.aHero;
												if (list == null)
													list = new List<PbHero>();
												fieldNumber = reader.FieldNumber;
												do {
													SubItemToken token = ProtoReader.StartSubItem(reader);
													PbHero item = Read((PbHero)null, reader);
													ProtoReader.EndSubItem(token, reader);
													list.Add(item);
												}
												while (reader.TryReadFieldHeader(fieldNumber));
											}
										} else {
											if (instance == null) {
												PbStage created = new PbStage();
												ProtoReader.NoteObject(created, reader);
												instance = created;
											}
											// Field 8 is read as a 64-bit value to match the Int64
											// writer.
											long atkPower = reader.ReadInt64();
											instance.atkPower = atkPower;
										}
									} else {
										if (instance == null) {
											PbStage created = new PbStage();
											ProtoReader.NoteObject(created, reader);
											instance = created;
										}
										List<int> heroId = instance.heroId;
										if (heroId == null)
											heroId = new List<int>();
										// heroId, like awards, accepts both unpacked varints and a
										// packed length-delimited block, chosen by the wire type
										// of the header.
										if (reader.WireType != WireType.String) {
											fieldNumber = reader.FieldNumber;
											do {
												heroId.Add(reader.ReadInt32());
											}
											while (reader.TryReadFieldHeader(fieldNumber));
										} else {
											SubItemToken token = ProtoReader.StartSubItem(reader);
											while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
												heroId.Add(reader.ReadInt32());
											}
											ProtoReader.EndSubItem(token, reader);
										}
									}
								} else {
									if (instance == null) {
										PbStage created = new PbStage();
										ProtoReader.NoteObject(created, reader);
										instance = created;
									}
									List<int> awards = instance.awards;
									if (awards == null)
										awards = new List<int>();
									if (reader.WireType != WireType.String) {
										fieldNumber = reader.FieldNumber;
										do {
											awards.Add(reader.ReadInt32());
										}
										while (reader.TryReadFieldHeader(fieldNumber));
									} else {
										SubItemToken token = ProtoReader.StartSubItem(reader);
										while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
											awards.Add(reader.ReadInt32());
										}
										ProtoReader.EndSubItem(token, reader);
									}
								}
							} else {
								if (instance == null) {
									PbStage created = new PbStage();
									ProtoReader.NoteObject(created, reader);
									instance = created;
								}
								instance.rankPvp = reader.ReadInt32();
							}
						} else {
							if (instance == null) {
								PbStage created = new PbStage();
								ProtoReader.NoteObject(created, reader);
								instance = created;
							}
							instance.level = reader.ReadInt32();
						}
					} else {
						if (instance == null) {
							PbStage created = new PbStage();
							ProtoReader.NoteObject(created, reader);
							instance = created;
						}
						instance.vip = reader.ReadInt32();
					}
				} else {
					if (instance == null) {
						PbStage created = new PbStage();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					text = reader.ReadString();
					if (text != null) {
						instance.screenname = text;
					}
				}
			} else {
				if (instance == null) {
					PbStage created = new PbStage();
					ProtoReader.NoteObject(created, reader);
					instance = created;
				}
				// username is assigned only for a non-null string; screenname follows the same
				// rule.
				text = reader.ReadString();
				if (text != null) {
					instance.username = text;
				}
			}
		}
		// An empty PbStage message still yields a registered object with every member at its
		// default.
		if (instance == null) {
			PbStage result = new PbStage();
			ProtoReader.NoteObject(result, reader);
			instance = result;
		}
		return instance;
	}
}
