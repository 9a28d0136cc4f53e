/*
 * Holds a fixed in-memory table of switch hardware types and answers lookups into it. DeviceDB is
 * a static array of SwitchTypeInfo rows. Each row carries its identity keys (HwTypeId, Model and
 * Name), the per-board configuration byte arrays wrapped in HwConfig, and a PortInfo list. That
 * list maps each PortName to a board and port number, with a connector kind and the link types it
 * allows. Callers first pick a row with one of the two GetSwitchType overloads, by id byte or by
 * model, then call GetHwPortMapping or HwConfig.Size on what they got. Rows, ports, mappings and
 * link option arrays are shared instances, so every lookup hands out the same objects rather than
 * copies.
 */
using System;
using System.Linq;
namespace Zalrator.RBSW024
{
    /// <summary>
    /// Class containing details about the eswitch types.
    /// </summary>
    public class Rbsw024TypeId
    {
        /// <summary>
        /// Helper class describing port's properties
        /// </summary>
        public class PortInfo
        {
            /// <summary>
            /// Link choices for a port that accepts every listed speed in both duplex modes, six
            /// entries ordered by rising speed, with half duplex before full at each speed. The
            /// array is static and shared: every PortInfo that names it holds this same instance.
            /// Changing one of its elements would change the options of all those ports in every
            /// DeviceDB row at once.
            /// </summary>
            public readonly static LinkType[] GigabitPortLinkOptions = new LinkType[] { LinkType.HalfDuplex10Mbps,
                                                                                                 LinkType.FullDuplex10Mbps,
                                                                                                 LinkType.HalfDuplex100Mbps,
                                                                                                 LinkType.FullDuplex100Mbps,
                                                                                                 LinkType.HalfDuplex1Gbps,
                                                                                                 LinkType.FullDuplex1Gbps, };

            /// <summary>
            /// Full-duplex-only subset of the gigabit list, three entries. In DeviceDB it goes to
            /// X1, and to X11 on two-board rows, of the gigabit switch types. These are the ports
            /// mapped to port number 6 of each board; the other ports of those rows get the
            /// six-entry list above.
            /// </summary>
            public readonly static LinkType[] GigabitFullPortLinkOptions = new LinkType[] { LinkType.FullDuplex10Mbps,
                                                                                                     LinkType.FullDuplex100Mbps,
                                                                                                     LinkType.FullDuplex1Gbps, };

            /// <summary>
            /// Link choices up to 100 Mbps in both duplex modes, four entries, with no gigabit
            /// type. The 100 Mbps rows use it for their ports other than X1 and X11. The mixed
            /// RB-SW024/CM1 row uses it for X2 to X4 only, and gives X5 and X6 the gigabit list
            /// instead.
            /// </summary>
            public readonly static LinkType[] FastEthernetPortLinkOptions = new LinkType[] { LinkType.HalfDuplex10Mbps,
                                                                                                      LinkType.FullDuplex10Mbps,
                                                                                                      LinkType.HalfDuplex100Mbps,
                                                                                                      LinkType.FullDuplex100Mbps };

            /// <summary>
            /// Full-duplex-only counterpart of the 100 Mbps list, two entries. In DeviceDB it goes
            /// to X1 and X11 of the 100 Mbps switch types. This is the same port 6 slot that
            /// receives the full-only gigabit list on the gigabit types.
            /// </summary>
            public readonly static LinkType[] FastEthernetFullPortLinkOptions = new LinkType[] { LinkType.FullDuplex10Mbps,
                                                                                                          LinkType.FullDuplex100Mbps };

            /// <summary>
            /// Pair of board index and port number that places a named port. In DeviceDB, board
            /// runs from 0 to the row's BoardCount minus 1. On every board the six ports take the
            /// port values 6, 4, 3, 2, 1 and 0 in name order, so the value 5 never appears. Since
            /// this is a class, GetHwPortMapping returns the stored object itself, and changing its
            /// fields alters the table for every caller.
            /// </summary>
            public class PortMapping
            {
                /// <summary>
                /// Board where port is located
                /// </summary>
                public byte board;

                /// <summary>
                /// Number of port in a board
                /// </summary>
                public uint port;
            }

            /// <summary>
            /// Type of connector
            /// </summary>
            public enum PortConnector
            {
                /// <summary>
                /// Connector kind used by the two CR1 rows in DeviceDB, RB-SW060/CR1 and
                /// RB-SW0B0/CR1.
                /// </summary>
                RJ45,
                /// <summary>
                /// Connector kind used by the four CM1 rows in DeviceDB.
                /// </summary>
                M12,
            }

            /// <summary>
            /// Key that GetHwPortMapping compares with ==. Within each DeviceDB row the names are
            /// distinct: X1 to X6 on board 0 and, on two-board rows, X11 to X16 on board 1. So the
            /// first match found is the only one.
            /// </summary>
            public PortName Name;
            /// <summary>
            /// Location of the named port. Each PortInfo in DeviceDB gets its own PortMapping
            /// object, so no two ports share one.
            /// </summary>
            public PortMapping Mapping;
            /// <summary>
            /// Physical connector kind. Within any one DeviceDB row, every port uses the same
            /// value.
            /// </summary>
            public PortConnector Connector;
            /// <summary>
            /// Points at one of the four shared static arrays above rather than at a private copy,
            /// so its contents must be treated as read-only.
            /// </summary>
            public LinkType[] LinkOptions;
        }

        /// <summary>
        /// Help class describing device's hardware configuration.
        ///  A hardware may be built dynamically as certain HW configurations may be loaded into the board at run time
        /// </summary>
        public class HwConfig
        {
            /// <summary>
            /// Config binary version
            /// </summary>
            public byte Version;

            /// <summary>
            /// Binaries
            /// </summary>
            public byte[][] PerBoardData;
            /// <summary>
            /// Text attached to the configuration. Size does not read it, and it plays no part in
            /// any lookup.
            /// </summary>
            public string Description;

            /// <summary>
            /// Returns half the byte length of one board's configuration array, so the count is in
            /// two-byte units. boardId selects the inner array and defaults to 0, the first board.
            /// A value at or above the number of inner arrays throws IndexOutOfRangeException, and
            /// a null PerBoardData throws NullReferenceException. In DeviceDB the number of inner
            /// arrays equals the row's BoardCount, so valid ids run from 0 to BoardCount minus 1.
            /// </summary>
            public byte Size(uint boardId = 0)
            {
                // Integer division drops an odd trailing byte: 12 bytes give 6, and 13 would also
                // give 6. The result is narrowed to byte, so the count is exact only while the
                // array is shorter than 512 bytes. In C#'s default unchecked context, 600 bytes
                // give 300, which narrows to 44.
                return (byte)(PerBoardData[boardId].Length / 2);
            }
        }

        /// <summary>
        /// One row of DeviceDB describing a switch type. It holds the keys both lookups use, the
        /// board count, the configurations to hand out per board, and the named ports. Rows are
        /// shared instances, so a field changed on a row returned by GetSwitchType is seen by every
        /// later lookup.
        /// </summary>
        public class SwitchTypeInfo
        {
            /// <summary>
            /// Unique Id of the swtich type 
            /// </summary>
            public byte HwTypeId;

            /// <summary>
            /// Human readable name of a switch type
            /// </summary>
            public string Name;
            /// <summary>
            /// Second lookup key, compared with == by the GetSwitchType overload that takes a
            /// model. Each DeviceDB row has its own value.
            /// </summary>
            public deviceSectionModel Model;

            /// <summary>
            /// Human readable description of a switch type
            /// </summary>
            public string HwDesc;


            /// <summary>
            /// Chip number of primary chip
            /// </summary>
            public uint ChipProductNo;

            /// <summary>
            /// Number of supported boards
            /// </summary>
            public byte BoardCount;

            /// <summary>
            /// List of supported HW Configurations
            /// </summary>
            public Rbsw024TypeId.HwConfig[] HwConfigurations;

            /// <summary>
            /// List of available ports
            /// </summary>
            public Rbsw024TypeId.PortInfo[] Ports;

            /// <summary>
            /// Finds the PortInfo whose Name equals port, using Enumerable.First, which scans Ports
            /// in array order and stops at the first match. A name not present in this row throws
            /// InvalidOperationException, which is not wrapped here, unlike in the GetSwitchType
            /// overloads. Example: on the RB-SW0B0/CR1 row, X12 yields board 1, port 4, while X12
            /// on the single-board RB-SW060/CM1 row throws.
            /// </summary>
            public PortInfo.PortMapping GetHwPortMapping(PortName port)
            {
                // A null Ports array makes First throw ArgumentNullException before any comparison
                // is made.
                return this.Ports.First(x => x.Name == port).Mapping;
            }

            /// <summary>
            /// Returns the display name, or the text None when Name is unset, so a row without a
            /// name still yields a non-null string.
            /// </summary>
            public override string ToString()
            {
                // Checked first because calling ToString on a null Name would throw
                // NullReferenceException.
                if (Name == null)
                {
                    return "None";
                }
                // Name is already a string, so this returns the same text.
                return Name.ToString();
            }
        }

        /// <summary>
        /// Looks up a row by its hardware id byte, using Enumerable.First in DeviceDB order. The
        /// ids in the table, 0x4F, 0x50, 0x51, 0x53, 0x54 and 0x55, are all distinct, so at most
        /// one row can match. Example: 0x53 returns the RB-SW060/CR1 row, while 0x52 matches
        /// nothing and ends in the exception below.
        /// </summary>
        public static SwitchTypeInfo GetSwitchType(byte HardwareId)
        {
            try
            {
                // First throws InvalidOperationException when no row matches, including when
                // DeviceDB is empty.
                return DeviceDB.First(x => x.HwTypeId == HardwareId);
            }
            catch (System.InvalidOperationException e)
            {
                // Rethrows the same exception type with a fixed message and keeps the original as
                // InnerException. Callers can therefore catch InvalidOperationException either
                // way.
                throw new InvalidOperationException("Hardware model descriptor instance could not be found.", e);
            }
        }

        /// <summary>
        /// Same lookup as the byte overload but keyed on Model, with the same wrapping when nothing
        /// matches. The six rows carry six different models, so the result does not depend on table
        /// order.
        /// </summary>
        public static SwitchTypeInfo GetSwitchType(deviceSectionModel Model)
        {
            try
            {
                // The lambda compares with ==, so the result depends on how deviceSectionModel
                // defines equality for its values.
                return DeviceDB.First((x) => { return x.Model == Model; });
            }
            catch (InvalidOperationException e)
            {
                // Wrapped exactly as in the byte overload, so both lookups fail in the same way
                // for callers.
                throw new InvalidOperationException("Hardware model descriptor instance could not be found.", e);
            }
        }

        /// <summary>
        /// Static table of every supported switch type, built once by the class's static
        /// initialisation before first use. readonly fixes only the array reference: the slots, the
        /// rows and their fields can still be changed at run time, and every caller would see the
        /// change. Each row has one HwConfig with Version 0, as many per-board arrays as its
        /// BoardCount, and ChipProductNo 0x176. When adding a row, keep HwTypeId and Model unique,
        /// because both lookups return only the first match. Also keep every PortMapping.board
        /// below BoardCount, and keep port names unique within the row.
        /// </summary>
        public static readonly SwitchTypeInfo[] DeviceDB =
        {
            new SwitchTypeInfo { HwTypeId = 0x4F,
                                    Name = "RB-SW024/CM1",
                                    Model = deviceSectionModel.RBSW024CM1,
                                    HwDesc = "2x1G + 4x100 M12",
                                    ChipProductNo = 0x176, //374
                                    BoardCount = 1,
                                    HwConfigurations = new HwConfig[]
                                    {
                                        new HwConfig{ Version = 0,
                                                      PerBoardData = new byte[][]
                                                               { new byte[]{ 0x7F, 0xBC, 0x30, 0x00, 0x88, 0x04, 0x03, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                             0x7F, 0xF9, 0x00, 0x00,
                                                                             0x7F, 0xF8, 0x94, 0x49, 0x7F, 0xF8, 0x94, 0x69, 0x7F, 0xF8, 0x94, 0x89, 0x7F, 0xF8, 0x94, 0xC9,
                                                                             0x7F, 0xF9, 0x13, 0x40,
                                                                             0x7F, 0xF8, 0x94, 0x40, 0x7F, 0xF8, 0x94, 0x60, 0x7F, 0xF8, 0x94, 0x80, 0x7F, 0xF8, 0x94, 0xC0 }},
                                                      Description = "",
                                        }
                                    },
                                    Ports = new PortInfo[]
                        {
                            new PortInfo { Name = PortName.X1, Mapping = new PortInfo.PortMapping { board = 0, port = 6 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetFullPortLinkOptions },
                            new PortInfo { Name = PortName.X2, Mapping = new PortInfo.PortMapping { board = 0, port = 4 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X3, Mapping = new PortInfo.PortMapping { board = 0, port = 3 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X4, Mapping = new PortInfo.PortMapping { board = 0, port = 2 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X5, Mapping = new PortInfo.PortMapping { board = 0, port = 1 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions},
                            new PortInfo { Name = PortName.X6, Mapping = new PortInfo.PortMapping { board = 0, port = 0 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions, },
                        }
                    },
            new SwitchTypeInfo { HwTypeId = 0x50,
                                    Name = "RB-SW006/CM1",
                                    Model = deviceSectionModel.RBSW006CM1,
                                    HwDesc = "6x100 M12",
                                    ChipProductNo = 0x176, //374
                                    BoardCount = 1,
                                    HwConfigurations = new HwConfig[]
                                    {
                                        new HwConfig{ Version = 0,
                                                      PerBoardData = new byte[][]
                                                               { new byte[]{ 0x7F, 0xBC, 0x30, 0x00, 0x88, 0x04, 0x03, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                             0x7F, 0xF9, 0x00, 0x00,
                                                                             0x7F, 0xF8, 0x94, 0x09, 0x7F, 0xF8, 0x94, 0x29, 0x7F, 0xF8, 0x94, 0x49, 0x7F, 0xF8, 0x94, 0x69, 0x7F, 0xF8, 0x94, 0x89, 0x7F, 0xF8, 0x94, 0xC9,
                                                                             0x7F, 0xF9, 0x13, 0x40,
                                                                             0x7F, 0xF8, 0x94, 0x00, 0x7F, 0xF8, 0x94, 0x20, 0x7F, 0xF8, 0x94, 0x40, 0x7F, 0xF8, 0x94, 0x60, 0x7F, 0xF8, 0x94, 0x80, 0x7F, 0xF8, 0x94, 0xC0 }},
                                                      Description = "",
                                        }
                                    },
                                    Ports = new PortInfo[]
                        {
                            new PortInfo { Name = PortName.X1, Mapping = new PortInfo.PortMapping { board = 0, port = 6 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetFullPortLinkOptions },
                            new PortInfo { Name = PortName.X2, Mapping = new PortInfo.PortMapping { board = 0, port = 4 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X3, Mapping = new PortInfo.PortMapping { board = 0, port = 3 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X4, Mapping = new PortInfo.PortMapping { board = 0, port = 2 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X5, Mapping = new PortInfo.PortMapping { board = 0, port = 1 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions},
                            new PortInfo { Name = PortName.X6, Mapping = new PortInfo.PortMapping { board = 0, port = 0 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                        }
                    },
            new SwitchTypeInfo { HwTypeId = 0x51,
                                    Name = "RB-SW060/CM1",
                                    Model = deviceSectionModel.RBSW060CM1,
                                    HwDesc = "6x1G M12",
                                    ChipProductNo = 0x176, //374
                                    BoardCount = 1,
                                    HwConfigurations = new HwConfig[]
                                        {
                                            new HwConfig{ Version = 0,
                                                          PerBoardData = new byte[][]
                                                                { new byte[]{ 0x7F, 0xBC, 0x30, 0x00, 0x88, 0x04, 0x03, 0x7F, 0x84, 0x16, 0x80, 0x38 }},
                                                          Description = "",
                                            }
                                        },
                                    Ports = new PortInfo[]
                        {
                            new PortInfo { Name = PortName.X1, Mapping = new PortInfo.PortMapping { board = 0, port = 6 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitFullPortLinkOptions },
                            new PortInfo { Name = PortName.X2, Mapping = new PortInfo.PortMapping { board = 0, port = 4 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X3, Mapping = new PortInfo.PortMapping { board = 0, port = 3 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X4, Mapping = new PortInfo.PortMapping { board = 0, port = 2 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X5, Mapping = new PortInfo.PortMapping { board = 0, port = 1 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions},
                            new PortInfo { Name = PortName.X6, Mapping = new PortInfo.PortMapping { board = 0, port = 0 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.GigabitPortLinkOptions },
                        }
                    },
            new SwitchTypeInfo { HwTypeId = 0x53,
                                    Name = "RB-SW060/CR1",
                                    Model = deviceSectionModel.RBSW060CR1,
                                    HwDesc = "6x1G RJ45",
                                    ChipProductNo = 0x176, //374
                                    BoardCount = 1,
                                    HwConfigurations = new HwConfig[]
                                        {
                                            new HwConfig{ Version = 0,
                                                          PerBoardData = new byte[][]
                                                                { new byte[]{ 0x7F, 0xBC, 0x30, 0x00, 0x88, 0x04, 0x03, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                                0x7F, 0xE6, 0x81, 0x05, 0x84, 0x04, 0x01, 0x7F,
                                                                                0x7F, 0xBA, 0xFF, 0x6F,}},
                                                          Description = "",
                                        }
                                    },
                                    Ports = new PortInfo[]
                        {
                            new PortInfo { Name = PortName.X1, Mapping = new PortInfo.PortMapping { board = 0, port = 6 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitFullPortLinkOptions },
                            new PortInfo { Name = PortName.X2, Mapping = new PortInfo.PortMapping { board = 0, port = 4 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X3, Mapping = new PortInfo.PortMapping { board = 0, port = 3 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X4, Mapping = new PortInfo.PortMapping { board = 0, port = 2 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X5, Mapping = new PortInfo.PortMapping { board = 0, port = 1 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions},
                            new PortInfo { Name = PortName.X6, Mapping = new PortInfo.PortMapping { board = 0, port = 0 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                        }},
                      new SwitchTypeInfo { HwTypeId = 0x54,
                                    Name = "RB-SW0B0/CR1",
                                    Model = deviceSectionModel.RBSW0B0CR1,
                                       HwDesc = "12x1G RJ45",
                                    ChipProductNo = 0x176, //374
                                    BoardCount = 2,
                                    HwConfigurations = new HwConfig[]
                                        {
                                            new HwConfig{ Version = 0,
                                                          PerBoardData = new byte[][]
                                                                { new byte[]{ 0x7F, 0xBC, 0x30, 0x00, 0x88, 0x04, 0x03, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                                0x7F, 0xE6, 0x81, 0x05, 0x84, 0x04, 0x01, 0x7F,
                                                                                0x7F, 0xBA, 0xFF, 0x6F,},

                                                                  new byte[]{ 0x7F, 0xBC, 0x20, 0x01, 0x84, 0x04, 0x01, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                                0x7F, 0xE6, 0x80, 0x05, 0x7F, 0xBA, 0xFF, 0x5F }},
                                                          Description = "",
                                        }
                                    },
                                    Ports = new PortInfo[]
                        {
                            new PortInfo { Name = PortName.X1, Mapping = new PortInfo.PortMapping { board = 0, port = 6 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitFullPortLinkOptions },
                            new PortInfo { Name = PortName.X2, Mapping = new PortInfo.PortMapping { board = 0, port = 4 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X3, Mapping = new PortInfo.PortMapping { board = 0, port = 3 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X4, Mapping = new PortInfo.PortMapping { board = 0, port = 2 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X5, Mapping = new PortInfo.PortMapping { board = 0, port = 1 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions},
                            new PortInfo { Name = PortName.X6, Mapping = new PortInfo.PortMapping { board = 0, port = 0 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X11, Mapping = new PortInfo.PortMapping { board = 1, port = 6 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitFullPortLinkOptions },
                            new PortInfo { Name = PortName.X12, Mapping = new PortInfo.PortMapping { board = 1, port = 4 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X13, Mapping = new PortInfo.PortMapping { board = 1, port = 3 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X14, Mapping = new PortInfo.PortMapping { board = 1, port = 2 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                            new PortInfo { Name = PortName.X15, Mapping = new PortInfo.PortMapping { board = 1, port = 1 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions},
                            new PortInfo { Name = PortName.X16, Mapping = new PortInfo.PortMapping { board = 1, port = 0 },                                        Connector = PortInfo.PortConnector.RJ45, LinkOptions = PortInfo.GigabitPortLinkOptions },
                        }
                    },

                    new SwitchTypeInfo { HwTypeId = 0x55,
                                    Name = "RB-SW00B/CM1",
                                    Model = deviceSectionModel.RBSW00BCM1,
                                      HwDesc = "12x100 M12",
                                      ChipProductNo = 0x176, //374
                                    BoardCount = 2,
                                    HwConfigurations = new HwConfig[]
                                        {
                                            new HwConfig{ Version = 0,
                                                          PerBoardData = new byte[][]
                                                                   { new byte[]{ 0x7F, 0xBC, 0x30, 0x00, 0x88, 0x04, 0x03, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                                 0x7F, 0xE6, 0x81, 0x05, 0x84, 0x04, 0x01, 0x7F,
                                                                                 0x7F, 0xBA, 0xFF, 0x6F,
                                                                                 0x7F, 0xF9, 0x00, 0x00,
                                                                                 0x7F, 0xF8, 0x94, 0x09, 0x7F, 0xF8, 0x94, 0x29, 0x7F, 0xF8, 0x94, 0x49, 0x7F, 0xF8, 0x94, 0x69, 0x7F, 0xF8, 0x94, 0x89, 0x7F, 0xF8, 0x94, 0xC9,
                                                                                 0x7F, 0xF9, 0x13, 0x40,
                                                                                 0x7F, 0xF8, 0x94, 0x00, 0x7F, 0xF8, 0x94, 0x20, 0x7F, 0xF8, 0x94, 0x40, 0x7F, 0xF8, 0x94, 0x60, 0x7F, 0xF8, 0x94, 0x80, 0x7F, 0xF8, 0x94, 0xC0  },
                                                                       new byte[]{ 0x7F, 0xBC, 0x20, 0x01, 0x84, 0x04, 0x01, 0x7F, 0x84, 0x16, 0x80, 0x38,
                                                                                 0x7F, 0xE6, 0x80, 0x05, 0x7F, 0xBA, 0xFF, 0x5F,
                                                                                 0x7F, 0xF9, 0x00, 0x00,
                                                                                 0x7F, 0xF8, 0x94, 0x09, 0x7F, 0xF8, 0x94, 0x29, 0x7F, 0xF8, 0x94, 0x49, 0x7F, 0xF8, 0x94, 0x69, 0x7F, 0xF8, 0x94, 0x89, 0x7F, 0xF8, 0x94, 0xC9,
                                                                                 0x7F, 0xF9, 0x13, 0x40,
                                                                                 0x7F, 0xF8, 0x94, 0x00, 0x7F, 0xF8, 0x94, 0x20, 0x7F, 0xF8, 0x94, 0x40, 0x7F, 0xF8, 0x94, 0x60, 0x7F, 0xF8, 0x94, 0x80, 0x7F, 0xF8, 0x94, 0xC0  }},
                                                          Description = "",
                                        }
                                    },
                                    Ports = new PortInfo[]
                        {
                            new PortInfo { Name = PortName.X1, Mapping = new PortInfo.PortMapping { board = 0, port = 6 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetFullPortLinkOptions },
                            new PortInfo { Name = PortName.X2, Mapping = new PortInfo.PortMapping { board = 0, port = 4 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X3, Mapping = new PortInfo.PortMapping { board = 0, port = 3 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X4, Mapping = new PortInfo.PortMapping { board = 0, port = 2 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X5, Mapping = new PortInfo.PortMapping { board = 0, port = 1 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions},
                            new PortInfo { Name = PortName.X6, Mapping = new PortInfo.PortMapping { board = 0, port = 0 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X11, Mapping = new PortInfo.PortMapping { board = 1, port = 6 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetFullPortLinkOptions },
                            new PortInfo { Name = PortName.X12, Mapping = new PortInfo.PortMapping { board = 1, port = 4 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X13, Mapping = new PortInfo.PortMapping { board = 1, port = 3 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X14, Mapping = new PortInfo.PortMapping { board = 1, port = 2 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                            new PortInfo { Name = PortName.X15, Mapping = new PortInfo.PortMapping { board = 1, port = 1 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions},
                            new PortInfo { Name = PortName.X16, Mapping = new PortInfo.PortMapping { board = 1, port = 0 },                                        Connector = PortInfo.PortConnector.M12, LinkOptions = PortInfo.FastEthernetPortLinkOptions },
                        }
                    },
        };
    }
}
