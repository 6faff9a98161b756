/*
 * Maps numeric country codes to one of three laws, Eu561, AETR or Brexit, and picks one law for a
 * pair of card and vehicle codes at a date. Every entry point ends in the int-and-date lookup.
 * That lookup range-checks the code, compares the date with the static cut-over to choose one of
 * two positional tables, and confirms the row's stored code before returning its law. The text
 * entry points parse with int.Parse and turn any failure into Eu561, while the pair entry points
 * test the vehicle side and then the card side, first for AETR and then for Brexit. A stored
 * vehicle country on each instance links the text overloads, so a result can depend on earlier
 * calls made on the same instance.
 */
using System;

namespace csharptest
{
    /// <summary>
    /// Picks Eu561, AETR or Brexit for a card country code and a vehicle country code at a given
    /// date. The two-code overloads combine two lookups, AETR first, then Brexit, else Eu561. The
    /// single-code overloads read one of two tables chosen by date.
    /// </summary>
    class ClassUsedLaw
    {
       /// <summary>
       /// Cut-over between the two tables, shared by all instances. It is public and writable, so
       /// changing it moves the switch for every lookup. Its Kind is Unspecified.
       /// </summary>
       public static DateTime Brexit_inroduced = new DateTime(2021, 1, 1);
        /// <summary>
        /// Remembered vehicle country, as text. The string-pair overload sets it, and the
        /// single-code text lookup defaults it to "24". It is the fallback for blank codes and
        /// carries over between calls on the same instance.
        /// </summary>
        private string vehiclehostcountry;
        /// <summary>
        /// Pairs one country code with the law that applies to it.
        /// </summary>
        private class used_law_STR
        {
            /// <summary>
            /// The law returned when a lookup lands on this entry. The name is shared with the
            /// outer table field and with the constructor parameter. Inside the constructor,
            /// this.used_law is this entry's field and the bare name is the parameter.
            /// </summary>
            public ClassAETR.type_of_used_law used_law;
            /// <summary>
            /// The constructor overwrites this initializer, so entries built through it never keep
            /// 24.
            /// </summary>
            public int CountryCode = 24;

            /// <summary>
            /// Called once per row whenever a table is built, and both tables are instance fields,
            /// so this runs 510 times for each new ClassUsedLaw. Nothing checks the pair it
            /// receives, so the rule that a row's code equals its position plus one holds only
            /// because the rows are written in order.
            /// </summary>
            public used_law_STR(int CountryCode, ClassAETR.type_of_used_law used_law)
            {
                // The this. prefix is needed because the parameter hides the field of the same
                // name. Without it the parameter would be assigned to itself, and the field would
                // keep its initializer of 24, so every row would fail the core lookup's code
                // match.
                this.CountryCode = CountryCode;
                // The same shadowing applies here: only this.used_law reaches the entry's field.
                // The field has no initializer, so without this line every row would hold the
                // enum's zero value instead of the law written in the table.
                this.used_law = used_law;
            }
        }

        /// <summary>
        /// Table for dates before Brexit_inroduced. The entry at index i must hold code i+1, for
        /// codes 1 to 255. The lookup indexes by code minus one and only checks that the code
        /// matches.
        /// </summary>
        private used_law_STR[] used_law = new used_law_STR[]
        {
            new used_law_STR(1, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(2, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(3, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(4, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(5, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(6, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(7, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(8, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(9, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(10, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(11, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(12, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(13, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(14, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(15, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(16, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(17, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(18, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(19, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(20, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(21, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(22, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(23, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(24, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(25, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(26, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(27, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(28, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(29, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(30, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(31, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(32, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(33, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(34, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(35, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(36, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(37, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(38, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(39, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(40, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(41, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(42, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(43, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(44, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(45, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(46, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(47, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(48, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(49, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(50, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(51, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(52, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(53, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(54, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(55, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(56, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(57, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(58, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(59, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(60, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(61, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(62, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(63, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(64, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(65, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(66, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(67, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(68, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(69, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(70, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(71, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(72, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(73, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(74, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(75, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(76, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(77, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(78, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(79, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(80, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(81, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(82, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(83, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(84, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(85, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(86, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(87, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(88, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(89, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(90, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(91, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(92, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(93, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(94, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(95, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(96, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(97, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(98, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(99, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(100, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(101, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(102, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(103, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(104, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(105, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(106, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(107, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(108, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(109, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(110, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(111, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(112, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(113, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(114, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(115, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(116, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(117, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(118, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(119, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(120, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(121, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(122, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(123, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(124, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(125, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(126, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(127, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(128, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(129, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(130, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(131, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(132, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(133, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(134, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(135, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(136, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(137, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(138, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(139, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(140, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(141, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(142, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(143, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(144, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(145, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(146, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(147, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(148, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(149, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(150, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(151, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(152, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(153, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(154, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(155, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(156, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(157, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(158, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(159, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(160, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(161, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(162, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(163, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(164, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(165, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(166, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(167, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(168, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(169, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(170, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(171, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(172, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(173, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(174, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(175, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(176, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(177, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(178, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(179, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(180, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(181, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(182, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(183, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(184, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(185, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(186, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(187, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(188, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(189, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(190, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(191, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(192, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(193, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(194, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(195, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(196, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(197, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(198, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(199, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(200, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(201, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(202, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(203, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(204, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(205, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(206, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(207, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(208, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(209, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(210, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(211, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(212, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(213, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(214, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(215, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(216, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(217, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(218, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(219, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(220, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(221, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(222, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(223, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(224, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(225, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(226, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(227, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(228, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(229, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(230, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(231, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(232, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(233, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(234, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(235, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(236, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(237, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(238, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(239, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(240, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(241, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(242, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(243, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(244, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(245, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(246, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(247, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(248, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(249, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(250, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(251, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(252, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(253, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(254, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(255, ClassAETR.type_of_used_law.AETR)
        };
        /// <summary>
        /// Table for dates from Brexit_inroduced on, with the same layout and length as used_law.
        /// It differs only at code 21, which maps to Brexit instead of Eu561. A change in a
        /// country's law that applies only after the cut-over goes here.
        /// </summary>
        private used_law_STR[] used_law_2021_01_01 = new used_law_STR[]
        {
            new used_law_STR(1, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(2, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(3, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(4, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(5, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(6, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(7, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(8, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(9, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(10, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(11, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(12, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(13, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(14, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(15, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(16, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(17, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(18, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(19, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(20, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(21, ClassAETR.type_of_used_law.Brexit),
            new used_law_STR(22, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(23, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(24, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(25, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(26, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(27, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(28, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(29, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(30, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(31, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(32, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(33, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(34, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(35, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(36, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(37, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(38, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(39, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(40, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(41, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(42, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(43, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(44, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(45, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(46, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(47, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(48, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(49, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(50, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(51, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(52, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(53, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(54, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(55, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(56, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(57, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(58, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(59, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(60, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(61, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(62, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(63, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(64, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(65, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(66, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(67, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(68, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(69, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(70, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(71, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(72, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(73, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(74, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(75, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(76, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(77, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(78, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(79, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(80, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(81, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(82, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(83, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(84, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(85, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(86, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(87, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(88, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(89, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(90, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(91, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(92, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(93, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(94, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(95, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(96, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(97, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(98, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(99, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(100, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(101, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(102, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(103, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(104, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(105, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(106, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(107, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(108, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(109, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(110, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(111, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(112, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(113, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(114, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(115, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(116, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(117, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(118, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(119, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(120, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(121, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(122, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(123, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(124, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(125, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(126, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(127, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(128, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(129, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(130, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(131, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(132, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(133, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(134, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(135, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(136, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(137, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(138, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(139, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(140, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(141, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(142, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(143, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(144, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(145, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(146, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(147, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(148, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(149, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(150, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(151, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(152, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(153, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(154, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(155, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(156, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(157, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(158, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(159, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(160, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(161, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(162, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(163, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(164, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(165, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(166, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(167, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(168, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(169, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(170, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(171, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(172, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(173, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(174, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(175, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(176, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(177, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(178, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(179, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(180, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(181, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(182, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(183, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(184, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(185, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(186, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(187, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(188, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(189, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(190, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(191, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(192, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(193, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(194, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(195, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(196, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(197, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(198, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(199, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(200, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(201, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(202, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(203, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(204, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(205, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(206, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(207, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(208, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(209, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(210, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(211, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(212, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(213, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(214, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(215, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(216, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(217, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(218, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(219, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(220, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(221, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(222, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(223, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(224, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(225, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(226, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(227, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(228, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(229, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(230, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(231, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(232, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(233, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(234, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(235, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(236, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(237, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(238, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(239, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(240, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(241, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(242, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(243, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(244, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(245, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(246, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(247, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(248, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(249, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(250, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(251, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(252, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(253, ClassAETR.type_of_used_law.Eu561),
            new used_law_STR(254, ClassAETR.type_of_used_law.AETR),
            new used_law_STR(255, ClassAETR.type_of_used_law.AETR)
        };

        /// <summary>
        /// Nothing is set here. The stored vehicle country starts null, and both tables are built
        /// for each instance.
        /// </summary>
        public ClassUsedLaw()
        {
        }

        /// <summary>
        /// The order of the checks sets the priority: AETR beats Brexit, which beats Eu561,
        /// whichever side the code came from. Example on 2021-06-01: vehicle "21" with card "2"
        /// gives AETR, and vehicle "1" with card "21" gives Brexit. The same pair on 2020-06-01
        /// gives Eu561.
        /// </summary>
        public ClassAETR.type_of_used_law Get_used_law(string CountryCode,string vehiclehostcountry, DateTime date)
        {
            // Only a non-blank vehicle country is remembered, and it is stored untrimmed. It
            // becomes the fallback for blank codes in this call and in later ones, including the
            // mixed overload, so the order of calls across records matters. A null argument throws
            // here, outside any catch.
            if(vehiclehostcountry.Trim()!="")
            {
                // The parameter hides the field, so this. is required to write the stored value.
                // Example: a vehicle text of " 21 " is stored with its spaces. A later empty card
                // code is replaced by that text, and int.Parse accepts the surrounding spaces, so
                // the card side then reads as code 21. A blank vehicle text leaves in place
                // whatever an earlier call stored.
                this.vehiclehostcountry = vehiclehostcountry;
            }

            // This passes the argument, not the stored field. An empty argument is replaced by the
            // stored field inside the single-code lookup, so a blank vehicle country reuses the
            // last one remembered, or "24" if none. Whitespace-only text is not replaced and
            // counts as Eu561.
            if (Get_used_law(vehiclehostcountry, date)==ClassAETR.type_of_used_law.AETR)
            {
                // Returning here skips every later lookup, so the card code is never parsed and
                // this call does not touch the stored field again. Example: vehicle "2" with any
                // card code gives AETR, because entry 2 is AETR in both tables and the date makes
                // no difference.
                return ClassAETR.type_of_used_law.AETR;
            }

            // A blank card code falls back to the stored vehicle country. If this call's vehicle
            // country was non-blank, the field already holds it, so a record with no card country
            // takes the vehicle's law.
            if (Get_used_law(CountryCode,date)==ClassAETR.type_of_used_law.AETR)
            {
                // Reached only when the vehicle side is not AETR. Example on a date before the
                // cut-over: vehicle "1", which is Eu561, with card "3", which is AETR, gives AETR.
                // A whitespace-only card code is not replaced, because the text lookup replaces
                // only an exactly empty string. It therefore fails to parse and counts as Eu561.
                return ClassAETR.type_of_used_law.AETR;
            }

            // Brexit is checked only after both AETR checks, so an AETR code on either side always
            // wins over Brexit.
            if (Get_used_law(vehiclehostcountry, date) == ClassAETR.type_of_used_law.Brexit)
            {
                // The vehicle text is parsed again here. Each check repeats the whole text lookup
                // instead of reusing the earlier result. In the tables as shown, only code 21 maps
                // to Brexit, and only in the table for dates from Brexit_inroduced on. So this
                // returns only for such dates, with a vehicle code that parses to 21.
                return ClassAETR.type_of_used_law.Brexit;
            }

            // Card side of the Brexit check, reached only when the vehicle side was neither AETR
            // nor Brexit. If the card code is empty and this call's vehicle text is either
            // non-blank or also empty, both sides resolve to the same text. In that case this
            // check cannot give a different answer from the vehicle check above.
            if (Get_used_law(CountryCode, date) == ClassAETR.type_of_used_law.Brexit)
            {
                // Returns Brexit for a card code that parses to 21 on or after the cut-over,
                // provided the vehicle side matched neither AETR nor Brexit. Example at such a
                // date: vehicle "24" with card " 21" gives Brexit, since 24 is Eu561 in both
                // tables and the spaces are accepted by int.Parse.
                return ClassAETR.type_of_used_law.Brexit;
            }

            // Reached when neither code maps to AETR or Brexit. This includes unparsable or
            // out-of-range codes, which the lookups report as Eu561.
            return ClassAETR.type_of_used_law.Eu561;


        }

        /// <summary>
        /// Mixed overload with a text card code and a numeric vehicle code, using the same priority
        /// as the other two-code overloads. A blank card code is replaced by the vehicle country
        /// stored by the string-pair overload, not by the number passed here. A null card code
        /// throws from Trim, outside any catch.
        /// </summary>
        public ClassAETR.type_of_used_law Get_used_law(string CountryCode, int vehiclehostcountry, DateTime date)
        {

            // The string-pair overload replaces only an exactly empty card code, through the text
            // lookup. This overload trims first, so whitespace-only card text is also treated as
            // blank here and replaced by the stored vehicle country.
            if (CountryCode.Trim() == "")
            {
                // The stored field may still be null here. That happens if no string-pair call has
                // stored a vehicle country and no text lookup has yet set the "24" default.
                // CountryCode then becomes null. The text lookup below sets the field to "24" but
                // does not substitute it for null, and int.Parse of null ends in its catch, so the
                // card side counts as Eu561.
                CountryCode = this.vehiclehostcountry;
            }


            // The numeric vehicle code goes straight to the core lookup, so it is neither parsed
            // nor stored. This overload never writes the stored vehicle country. Example: vehicle
            // 5 gives AETR in both tables, whatever the card code is.
            if (Get_used_law(vehiclehostcountry, date) == ClassAETR.type_of_used_law.AETR)
            {
                // Early return, so the card text is not looked up at all. The "24" default is
                // therefore not set by this call either, and the stored field keeps whatever it
                // held before.
                return ClassAETR.type_of_used_law.AETR;
            }

            // Text lookup on the card code, which may have been replaced by the stored vehicle
            // country. Example before the cut-over: vehicle 21 is Eu561, so card "2" decides the
            // result and gives AETR.
            if (Get_used_law(CountryCode, date) == ClassAETR.type_of_used_law.AETR)
            {
                // The card side is AETR while the vehicle side was not. The Brexit checks below
                // are skipped, so an AETR card outranks a vehicle code of 21 at a date after the
                // cut-over, where 21 alone would have given Brexit.
                return ClassAETR.type_of_used_law.AETR;
            }

            // A second core lookup of the same number. The vehicle result is computed again
            // instead of being kept from the AETR check, which is cheap because no parsing is
            // involved. Vehicle 21 on or after the cut-over returns Brexit here.
            if (Get_used_law(vehiclehostcountry, date) == ClassAETR.type_of_used_law.Brexit)
            {
                // The vehicle side decides once neither side is AETR, so the card code is never
                // examined for Brexit in this case.
                return ClassAETR.type_of_used_law.Brexit;
            }

            // The card text is parsed a second time. A card code that was replaced by the stored
            // vehicle country resolves again to that same stored text, so the Brexit answer for it
            // matches the AETR check's reading.
            if (Get_used_law(CountryCode, date) == ClassAETR.type_of_used_law.Brexit)
            {
                // Example on or after the cut-over: vehicle 24 with card "21" gives Brexit,
                // because 24 is Eu561 in both tables and 21 maps to Brexit only in the newer one.
                return ClassAETR.type_of_used_law.Brexit;
            }

            // Neither side is AETR or Brexit. Example: vehicle 24 with a blank card, on an
            // instance with nothing stored, gives Eu561. The card becomes null, fails to parse,
            // and 24 itself is Eu561.
            return ClassAETR.type_of_used_law.Eu561;


        }

        /// <summary>
        /// Two-code overload with numeric codes and the same priority; it reads and writes no
        /// stored state. Codes outside 1 to 255 count as Eu561, so (0, 21) on 2021-06-01 gives
        /// Brexit.
        /// </summary>
        public ClassAETR.type_of_used_law Get_used_law(int CountryCode, int vehiclehostcountry, DateTime date)
        {
            // Both codes go straight to the core lookup. There is no parsing, no try/catch and no
            // use of the stored vehicle country. The result therefore depends only on the two
            // numbers, the date and the static cut-over. The int lookup rejects out-of-range codes
            // itself, so nothing here can throw.
            if (Get_used_law(vehiclehostcountry,date)==ClassAETR.type_of_used_law.AETR)
            {
                // The vehicle code is in the AETR set. Example: vehicle 2 with card 21 gives AETR
                // at any date, because the Brexit checks for 21 come later.
                return ClassAETR.type_of_used_law.AETR;
            }

            // The card side is checked for AETR only after the vehicle side. Example: vehicle 1
            // with card 3 gives AETR, since 1 is Eu561 and 3 is AETR in both tables.
            if (Get_used_law(CountryCode,date)==ClassAETR.type_of_used_law.AETR)
            {
                // The card code is AETR while the vehicle code is not, and AETR on either side
                // outranks Brexit.
                return ClassAETR.type_of_used_law.AETR;
            }

            // The vehicle code is checked for Brexit. With the tables as shown, this matches only
            // 21 at dates from Brexit_inroduced on.
            if (Get_used_law(vehiclehostcountry, date) == ClassAETR.type_of_used_law.Brexit)
            {
                // Example: vehicle 21 with card 1 gives Brexit at a date on or after the cut-over.
                // The same pair before the cut-over falls through to Eu561, because 21 is Eu561 in
                // the earlier table.
                return ClassAETR.type_of_used_law.Brexit;
            }

            // The card code is checked last. Example: vehicle 300, which is out of range and
            // counts as Eu561, with card 21 after the cut-over gives Brexit.
            if (Get_used_law(CountryCode, date) == ClassAETR.type_of_used_law.Brexit)
            {
                // The card code maps to Brexit while the vehicle code maps to neither AETR nor
                // Brexit.
                return ClassAETR.type_of_used_law.Brexit;
            }

            // The default when both codes map to Eu561 or fall outside 1 to 255. Examples: (1, 24)
            // gives Eu561 at any date, and so does (-5, 0).
            return ClassAETR.type_of_used_law.Eu561;
        }

        /// <summary>
        /// Looks up a single code given as text. It changes shared state: on an instance with no
        /// stored vehicle country, the first call sets it to "24", and that value then stands in
        /// for every later empty code. Unparsable, null, whitespace-only or overflowing text ends
        /// in the catch and gives Eu561, so nothing is thrown from here. Example: "21" on
        /// 2021-06-01 gives Brexit, "21" on 2020-12-31 gives Eu561, and "x" gives Eu561.
        /// </summary>
        public ClassAETR.type_of_used_law Get_used_law(string CountryCode, DateTime date)
        {
            // The try wraps the default assignment, the empty-code substitution and the parse. The
            // core lookup range-checks before it indexes, so for the shown tables a failure here
            // comes from int.Parse. Every such failure is turned into Eu561 below.
            try
            {
                // Default host country for blank codes when none has been stored. The assignment
                // persists on the instance. Code 24 maps to Eu561 in both tables.
                if (vehiclehostcountry==null)
                {
                    // Because the field is written here, a later string-pair call with a blank
                    // vehicle country finds "24" rather than null. The value stays until a
                    // non-blank vehicle text replaces it. A new instance starts with null again.
                    vehiclehostcountry = "24";
                }

                // Only an exactly empty string is replaced. Whitespace-only text reaches
                // int.Parse, fails, and gives Eu561.
                if (CountryCode =="" && vehiclehostcountry!=null)
                {
                    // The substitute is the stored text exactly as it was saved, untrimmed.
                    // Example: after a string-pair call stored " 5", an empty code here becomes "
                    // 5", parses to 5, and gives AETR.
                    CountryCode = vehiclehostcountry;
                }


                // int.Parse uses the current culture and allows surrounding whitespace and a sign.
                // So " 21" and "021" both give 21, while "-3" parses and is then rejected by the
                // range check.
                return Get_used_law(int.Parse(CountryCode), date);

            }
            catch
            {
            }
            // Reached after any exception in the try block: bad format, overflow or null input.
            return ClassAETR.type_of_used_law.Eu561;
        }

        /// <summary>
        /// Widens a byte to int. The range check rejects 0, and every other byte value has a table
        /// entry.
        /// </summary>
        public ClassAETR.type_of_used_law Get_used_law(byte CountryCode, DateTime date)
        {

            // Widening cannot fail or change the value, so byte 21 and int 21 give the same law.
            // Example: byte 0 gives Eu561 from the range check, and byte 255 reads the last table
            // row.
            return Get_used_law((int)CountryCode, date);
        }

        /// <summary>
        /// Core lookup. Valid codes run from 1 to the shorter table length, which is 255 here; any
        /// other code gives Eu561. Dates before Brexit_inroduced read used_law, and later dates
        /// read used_law_2021_01_01.
        /// </summary>
        public ClassAETR.type_of_used_law Get_used_law(int CountryCode, DateTime date)
        {
            // Both lengths are checked so that indexing either table by code minus one stays in
            // bounds, whichever table the date selects.
            if (CountryCode < 1 || CountryCode > used_law.Length || CountryCode > used_law_2021_01_01.Length)
            {
                // Example: codes 0, -3 and 256 all return here before any table is read. Returning
                // early keeps the index, code minus one, from going below 0 or past the last row,
                // either of which would throw IndexOutOfRangeException. The byte and int-pair
                // callers have no catch around this call.
                return ClassAETR.type_of_used_law.Eu561;
            }

            // The comparison is strict, so midnight on 1 January 2021 already uses the new table.
            // DateTime comparison ignores Kind, so a UTC date and a local date with the same ticks
            // choose the same table.
            if(date< Brexit_inroduced)
            {
                // The tables are read by position, not searched. A row out of order fails this
                // match and gives Eu561 instead of its own law. Inserting or removing a row shifts
                // every later code.
                if (used_law[CountryCode - 1].CountryCode == CountryCode)
                {
                    // Worked example before the cut-over: code 2 reads index 1, finds stored code
                    // 2, and returns AETR. Code 21 reads index 20, finds 21, and returns Eu561.
                    return used_law[CountryCode-1].used_law;
                }
                else
                {
                    // Eu561 is also the result for out-of-range codes and for parse failures. So a
                    // caller cannot tell a mismatched row from a code whose law really is Eu561.
                    return ClassAETR.type_of_used_law.Eu561;
                }
            }
            else
            {
                // The same positional read, in the table for dates on or after the cut-over.
                // Example: code 21 reads index 20, whose stored code is 21, so the match holds.
                if (used_law_2021_01_01[CountryCode - 1].CountryCode == CountryCode)
                {
                    // Code 21 returns Brexit here. Every other code returns the same law as in the
                    // earlier table, so for the shown tables only code 21 changes at the cut-over.
                    return used_law_2021_01_01[CountryCode - 1].used_law;
                }
                else
                {
                    // A mismatch in the newer table. Like the other branch, it gives Eu561 rather
                    // than throwing, so a misplaced row is silently treated as Eu561.
                    return ClassAETR.type_of_used_law.Eu561;
                }
            }


        }
    }
}
