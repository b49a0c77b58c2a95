/*
 * Runs one scan of the simulated output programs. Each enabled output has a row in PRG that names
 * up to two start operands and two stop operands. The method turns these into a start result b and
 * a stop result c, then moves the output's state in PRG_flag through idle, delay and on. Operands
 * are state words such as SET_IN, SET_OUT, the relay words, SET_Ether, the checkbox words,
 * RUN_INI_flag and the flash flags. Output bits are built up in SET_OUT_memo, which keeps its
 * contents between calls, and are copied to SET_OUT through SET_OUT9 only after every output is
 * processed, so an output that tests SET_OUT sees the previous scan's value. This method only
 * resets and compares the timers counter and counter1, and uses CNT_ENA to mark which timer an
 * output is waiting on.
 */
using System;
using System.Windows.Threading;
using System.Windows;

/****************************************************************/
namespace SiOXProgrammer.Forms
{
    /****************************************************************/
    public partial class SimulationWindow : Window
    {
        /****************************************************************/
        private void PROGRAM()
        {
            // b is the start result and c the stop result for the current output. Both are set
            // back to 0 for each output and only ever take the values 0 and 1. Both are computed
            // before any state step runs, so every state step in one scan sees the same start and
            // stop results.
            int b;
            int c;
            int Message;
            // The four _Temp locals hold the operand bit masks read from OUT_table. They are
            // declared outside the loop, so a selector that matches no case keeps the mask from
            // the previous enabled output. The matching state words go into the Cond1_Method,
            // Cond2_Method, Span1_Method and Span2_Method fields. Those fields likewise keep their
            // old value when the case taken (9, 30 or an unlisted selector) does not assign them.
            UInt64 Cond1_Method_Temp = 0;
            UInt64 Cond2_Method_Temp = 0;
            UInt64 Span1_Method_Temp = 0;
            UInt64 Span2_Method_Temp = 0;
            // aaa is a field rather than a local and is reused as the index of every loop in this
            // method, so it is set to its start value before each loop.
            aaa = 0;
            while (aaa < RalleRia.Common.D_IO_NUM)
            {
                // Only outputs whose PRG_ENA is 10 or more run a program; 11, 12 and 13 run one
                // too and are later gated by a flash flag. For any other output the whole body is
                // skipped, so its SET_OUT_memo bit, PRG_flag, counters and Cond_memo stay as they
                // were.
                if (PRG_ENA[aaa] >= 10)
                {
                    // OUT_Temp is this output's bit inside its word, and the word is picked later
                    // by aaa / TheAmountInOneIndexData. For example, if TheAmountInOneIndexData is
                    // 64, output 70 uses OUT_table[6] in SET_OUT_memo[1].
                    OUT_Temp = OUT_table[aaa % TheAmountInOneIndexData];

                    // Column 0 holds the first start operand as a number whose base depends on the
                    // selector, and subtracting that base gives the OUT_table index. For example,
                    // selector 2 with PRG[aaa, 0] = 105 reads OUT_table[4] and tests it against
                    // SET_OUT, while selector 1 with 1 reads OUT_table[0] against SET_IN.
                    // Selectors 3 to 7 have no case here because they test fixed flags later, not
                    // a mask.
                    switch (Cond1_Sel[aaa])
                    {
                        case 1:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 1];
                            Cond1_Method = (ulong)SET_IN;
                            break;
                        case 2:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 101];
                            Cond1_Method = SET_OUT;
                            break;
                        case 8:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 257];
                            Cond1_Method = Relay_OUT;
                            break;
                        case 21:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 305];
                            Cond1_Method = Relay_OUT2;
                            break;
                        case 22:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 369];
                            Cond1_Method = Relay_OUT3;
                            break;
                        case 23:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 433];
                            Cond1_Method = Relay_OUT4;
                            break;
                        case 24:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 497];
                            Cond1_Method = Relay_OUT5;
                            break;
                        case 25:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 561];
                            Cond1_Method = Relay_OUT6;
                            break;
                        case 26:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 625];
                            Cond1_Method = Relay_OUT7;
                            break;
                        case 27:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 689];
                            Cond1_Method = Relay_OUT8;
                            break;
                        case 28:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 753];
                            Cond1_Method = Relay_OUT9;
                            break;
                        // Selectors 9 and 30 fetch only a mask. The word they are tested against
                        // is fixed later: SET_CHECKBOX_ON or SET_CHECKBOX_OFF for 9, and
                        // SET_CHECKBOX_ONOFF or SET_CHECKBOX_ONOFF_Mismatch for 30. For that
                        // reason Cond1_Method is not assigned in these cases.
                        case 9:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 8193];  // Check_BOX
                            break;
                        case 10:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 4352];  // ether1
                            Cond1_Method = (ulong)SET_Ether;
                            break;
                        case 30:
                            Cond1_Method_Temp = OUT_table[PRG[aaa, 0] - 8449];  // Dis_SW
                            break;
                    }
                    // Column 3 holds the second start operand and is decoded with the same
                    // selectors and bases as column 0.
                    switch (Cond2_Sel[aaa])
                    {
                        case 1:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 1];
                            Cond2_Method = (ulong)SET_IN;
                            break;
                        case 2:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 101];
                            Cond2_Method = SET_OUT;
                            break;
                        case 8:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 257];
                            Cond2_Method = Relay_OUT;
                            break;
                        case 21:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 305];
                            Cond2_Method = Relay_OUT2;
                            break;
                        case 22:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 369];
                            Cond2_Method = Relay_OUT3;
                            break;
                        case 23:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 433];
                            Cond2_Method = Relay_OUT4;
                            break;
                        case 24:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 497];
                            Cond2_Method = Relay_OUT5;
                            break;
                        case 25:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 561];
                            Cond2_Method = Relay_OUT6;
                            break;
                        case 26:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 625];
                            Cond2_Method = Relay_OUT7;
                            break;
                        case 27:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 689];
                            Cond2_Method = Relay_OUT8;
                            break;
                        case 28:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 753];
                            Cond2_Method = Relay_OUT9;
                            break;
                        case 9:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 8193];
                            break;
                        case 10:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 4352];
                            Cond2_Method = (ulong)SET_Ether;
                            break;
                        case 30:
                            Cond2_Method_Temp = OUT_table[PRG[aaa, 3] - 8449];
                            break;
                    }
                    // Column 7 holds the first stop operand. The stop selectors use 6 rather than
                    // 8 for Relay_OUT. So in the stop switches below, 6 is a relay bit test, while
                    // in the start switches 6 reads Flash_flag2.
                    switch (Span1_Sel[aaa])
                    {
                        case 1:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 1];
                            Span1_Method = (ulong)SET_IN;
                            break;
                        case 2:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 101];
                            Span1_Method = SET_OUT;
                            break;
                        case 6:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 257];
                            Span1_Method = Relay_OUT;
                            break;
                        case 21:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 305];
                            Span1_Method = Relay_OUT2;
                            break;
                        case 22:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 369];
                            Span1_Method = Relay_OUT3;
                            break;
                        case 23:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 433];
                            Span1_Method = Relay_OUT4;
                            break;
                        case 24:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 497];
                            Span1_Method = Relay_OUT5;
                            break;
                        case 25:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 561];
                            Span1_Method = Relay_OUT6;
                            break;
                        case 26:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 625];
                            Span1_Method = Relay_OUT7;
                            break;
                        case 27:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 689];
                            Span1_Method = Relay_OUT8;
                            break;
                        case 28:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 753];
                            Span1_Method = Relay_OUT9;
                            break;
                        case 9:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 8193];
                            break;
                        case 10:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 4352];
                            Span1_Method = (ulong)SET_Ether;
                            break;
                        case 30:
                            Span1_Method_Temp = OUT_table[PRG[aaa, 7] - 8449];
                            break;
                    }
                    // Column 10 holds the second stop operand and is decoded the same way as
                    // column 7, including selector 6 for Relay_OUT.
                    switch (Span2_Sel[aaa])
                    {
                        case 1:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 1];
                            Span2_Method = (ulong)SET_IN;
                            break;
                        case 2:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 101];
                            Span2_Method = SET_OUT;
                            break;
                        case 6:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 257];
                            Span2_Method = Relay_OUT;
                            break;
                        case 21:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 305];
                            Span2_Method = Relay_OUT2;
                            break;
                        case 22:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 369];
                            Span2_Method = Relay_OUT3;
                            break;
                        case 23:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 433];
                            Span2_Method = Relay_OUT4;
                            break;
                        case 24:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 497];
                            Span2_Method = Relay_OUT5;
                            break;
                        case 25:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 561];
                            Span2_Method = Relay_OUT6;
                            break;
                        case 26:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 625];
                            Span2_Method = Relay_OUT7;
                            break;
                        case 27:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 689];
                            Span2_Method = Relay_OUT8;
                            break;
                        case 28:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 753];
                            Span2_Method = Relay_OUT9;
                            break;
                        case 9:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 8193];
                            break;
                        case 10:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 4352];
                            Span2_Method = (ulong)SET_Ether;
                            break;
                        case 30:
                            Span2_Method_Temp = OUT_table[PRG[aaa, 10] - 8449];
                            break;
                    }

                    // PRG column 6 is the on-delay setting. Values up to 60000 are multiplied by
                    // 10 and compared with counter. 0xfe00 and 0xfe01 (T1 and T2, as the editor
                    // writes them) select SET_TIMER1 and SET_TIMER2 instead.
                    Message = PRG[aaa, 6];

                    /*   プログラム始まり   */

                    b=0;
                    // Column 1 gives the sense of the first start test: 1 means the operand must
                    // be on and 2 means it must be off. With any other value b stays 0 at this
                    // point, and only the OR form of the second operand can still raise it.
                    if (PRG[aaa, 1] == 1)
                    {
                        switch (Cond1_Sel[aaa])
                        {
                            case 1:
                            case 2:
                            case 8:
                            case 10:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:
                            case 28:
                                // A word passes when every bit of the mask is set in it, which
                                // with a single-bit mask from OUT_table is a plain bit test. For
                                // example, mask 0x10 and a state word of 0x13 give 0x10, which
                                // equals the mask, so b becomes 1.
                                if ((Cond1_Method & Cond1_Method_Temp) == Cond1_Method_Temp)
                                {
                                    b = 1;
                                }
                                break;
                            case 9:
                                if ((SET_CHECKBOX_ON & Cond1_Method_Temp) == Cond1_Method_Temp)
                                {
                                    b = 1;
                                }
                                break;
                            // Selector 3 has no operand. It is always true in the on sense and
                            // never true in the off sense.
                            case 3:
                                b = 1;
                                break;
                            case 4:
                                // Selector 4 follows RUN_INI_flag, and selectors 5, 6 and 7 follow
                                // Flash_flag1, Flash_flag2 and Flash_flag3. Each flag is compared
                                // with 1 for the on sense and with 0 for the off sense.
                                if (RUN_INI_flag == 1)
                                {
                                    b = 1;
                                }
                                break;
                            case 5:
                                if (Flash_flag1 == 1)
                                {
                                    b = 1;
                                }
                                break;
                            case 6:
                                if (Flash_flag2 == 1)
                                {
                                    b = 1;
                                }
                                break;
                            case 7:
                                if (Flash_flag3 == 1)
                                {
                                    b = 1;
                                }
                                break;
                            // Selector 30 tests its mask against SET_CHECKBOX_ONOFF in the on
                            // sense; the off sense below uses SET_CHECKBOX_ONOFF_Mismatch instead
                            // of inverting the test.
                            case 30:
                                if ((SET_CHECKBOX_ONOFF & Cond1_Method_Temp) == Cond1_Method_Temp)
                                {
                                    b = 1;
                                }
                                break;
                        }
                    }
                    // Sense 2 inverts the bit tests: at least one mask bit must be clear in the
                    // state word. For selectors 9 and 30 it instead needs the mask fully set in
                    // SET_CHECKBOX_OFF or SET_CHECKBOX_ONOFF_Mismatch.
                    if (PRG[aaa, 1] == 2)
                    {
                        switch (Cond1_Sel[aaa])
                        {
                            case 1:
                            case 2:
                            case 8:
                            case 10:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:
                            case 28:
                                if ((Cond1_Method & Cond1_Method_Temp) != Cond1_Method_Temp)
                                {
                                    b = 1;
                                }
                                break;
                            case 9:
                                if ((SET_CHECKBOX_OFF & Cond1_Method_Temp) == Cond1_Method_Temp)
                                {
                                    b = 1;
                                }
                                break;
                            case 3:
                                // In the off sense selector 3 is never true, so b keeps the 0 it
                                // was given before this test.
                                b = 0;
                                break;
                            case 4:
                                if (RUN_INI_flag == 0)
                                {
                                    b = 1;
                                }
                                break;
                            case 5:
                                if (Flash_flag1 == 0)
                                {
                                    b = 1;
                                }
                                break;
                            case 6:
                                if (Flash_flag2 == 0)
                                {
                                    b = 1;
                                }
                                break;
                            case 7:
                                if (Flash_flag3 == 0)
                                {
                                    b = 1;
                                }
                                break;
                            case 30:
                                if ((SET_CHECKBOX_ONOFF_Mismatch & Cond1_Method_Temp) == Cond1_Method_Temp)
                                {
                                    b = 1;
                                }
                                break;
                        }
                    }
                    /****************************************************************/
                    if ((PRG[aaa, 2] == 1) && (b == 1))
                    {
                        // When column 2 is 1, the second operand is joined with AND. It is
                        // evaluated only if the first already set b to 1, and its result replaces
                        // b. Column 4 gives the sense, 1 for on and 2 for off. If column 4 is
                        // neither, b stays 1 and the first operand alone decides.
                        if (PRG[aaa, 4] == 1)
                        {
                            switch (Cond2_Sel[aaa])
                            {

                                case 1:
                                case 2:
                                case 8:
                                case 10:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                    // Unlike the OR form below, each AND branch writes both
                                    // outcomes, so a failing second operand clears the b that the
                                    // first operand set.
                                    if ((Cond2_Method & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 9:
                                    if ((SET_CHECKBOX_ON & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 3:
                                    b = 1;
                                    break;
                                case 4:
                                    if (RUN_INI_flag == 1)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 5:
                                    if (Flash_flag1 == 1)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 6:
                                    if (Flash_flag2 == 1)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 7:
                                    if (Flash_flag3 == 1)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 30:
                                    if ((SET_CHECKBOX_ONOFF & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                            }
                        }
                        // Off-sense AND: the tests are the same as the off-sense first operand,
                        // but here a failure sets b back to 0.
                        if (PRG[aaa, 4] == 2)
                        {
                            switch (Cond2_Sel[aaa])
                            {
                                case 1:
                                case 2:
                                case 8:
                                case 10:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                    if ((Cond2_Method & Cond2_Method_Temp) != Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 9:
                                    if ((SET_CHECKBOX_OFF & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 3:
                                    b = 0;
                                    break;
                                case 4:
                                    if (RUN_INI_flag == 0)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 5:
                                    if (Flash_flag1 == 0)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 6:
                                    if (Flash_flag2 == 0)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 7:
                                    if (Flash_flag3 == 0)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                                case 30:
                                    if ((SET_CHECKBOX_ONOFF_Mismatch & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                    break;
                            }
                        }
                    }

                    /****************************************************************/
                    if (PRG[aaa, 2] == 2)
                    {
                        // When column 2 is 2, the second operand is joined with OR. These branches
                        // can only raise b to 1 and never clear it, so a first operand that
                        // already passed keeps b at 1. Any column 2 value other than 1 or 2
                        // ignores the second operand.
                        if (PRG[aaa, 4] == 1)
                        {
                            switch (Cond2_Sel[aaa])
                            {
                                case 1:
                                case 2:
                                case 8:
                                case 10:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                    if ((Cond2_Method & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 9:
                                    if ((SET_CHECKBOX_ON & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 3:
                                    b = 1;
                                    break;
                                case 4:
                                    if (RUN_INI_flag == 1)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 5:
                                    if (Flash_flag1 == 1)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 6:
                                    if (Flash_flag2 == 1)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 7:
                                    if (Flash_flag3 == 1)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 30:
                                    if ((SET_CHECKBOX_ONOFF & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    break;
                            }
                        }
                        // The off-sense OR list has no case for selector 3. Since selector 3 is
                        // never true in the off sense, leaving b unchanged gives the same result
                        // as a case would.
                        if (PRG[aaa, 4] == 2)
                        {
                            switch (Cond2_Sel[aaa])
                            {
                                case 1:
                                case 2:
                                case 8:
                                case 10:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                    if ((Cond2_Method & Cond2_Method_Temp) != Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 9:
                                    if ((SET_CHECKBOX_OFF & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 4:
                                    if (RUN_INI_flag == 0)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 5:
                                    if (Flash_flag1 == 0)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 6:
                                    if (Flash_flag2 == 0)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 7:
                                    if (Flash_flag3 == 0)
                                    {
                                        b = 1;
                                    }
                                    break;
                                case 30:
                                    if ((SET_CHECKBOX_ONOFF_Mismatch & Cond2_Method_Temp) == Cond2_Method_Temp)
                                    {
                                        b = 1;
                                    }
                                    break;
                            }
                        }
                    }
                    /****************************************************************/
                    c = 0;
                    // Span2_flag is 1 only while a sequential stop (column 9 value 3) waits for
                    // its second operand. During that wait the first stop operand is not
                    // evaluated, so c starts at 0 and only the sequential block further down can
                    // set it.
                    if (Span2_flag[aaa] == 0)
                    {
                        switch (Span1_Sel[aaa])
                        {
                            case 1:
                            case 2:
                            case 6:
                            case 10:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:
                            case 28:
                                // Column 8 gives the sense of the first stop test: 0xff00 means
                                // the operand must be on and 0xff01 means off. Any other value
                                // leaves c at 0, except for selector 4, where column 8 holds a
                                // delay instead.
                                if ((PRG[aaa, 8] == 0xff00) && ((Span1_Method & Span1_Method_Temp) == Span1_Method_Temp))
                                {
                                    c = 1;
                                }
                                if ((PRG[aaa, 8] == 0xff01) && ((Span1_Method & Span1_Method_Temp) != Span1_Method_Temp))
                                {
                                    c = 1;
                                }
                                break;
                            case 9:
                                if (PRG[aaa, 8] == 0xff00)
                                {
                                    if ((SET_CHECKBOX_ON & Span1_Method_Temp) == Span1_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                if (PRG[aaa, 8] == 0xff01)
                                {
                                    if ((SET_CHECKBOX_OFF & Span1_Method_Temp) == Span1_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                break;
                            // Selector 3 compares with this scan's start result b. The output can
                            // thus be stopped when its start condition becomes true (0xff00) or
                            // when it becomes false (0xff01).
                            case 3:
                                if ((PRG[aaa, 8] == 0xff00) && (b == 1))
                                {
                                    c = 1;
                                }
                                if ((PRG[aaa, 8] == 0xff01) && (b == 0))
                                {
                                    c = 1;
                                }
                                break;
                            case 4:
                                // Selector 4 is a stop timer that only runs while the output is on
                                // (PRG_flag 3), so it never stops an output that is still idle or
                                // delaying. CNT_ENA is set to 2 on every such scan to mark
                                // counter1 as the timer in use, and falls back to 0 when the time
                                // is reached.
                                if (PRG_flag[aaa] == 3)
                                {
                                    CNT_ENA[aaa] = 2;
                                    if (PRG[aaa, 8] < 60001)
                                    {
                                        long by = 10;

                                        by = PRG[aaa, 8];
                                        // The delay is compared in tenths, for example setting 5
                                        // needs counter1 to reach 50. A value between 60001 and
                                        // 0xfdff, or above 0xfe01, never fires.
                                        if (counter1[aaa] >= (by * 10))
                                        {
                                            c = 1;
                                            CNT_ENA[aaa] = 0;
                                        }
                                    }
                                    else if (PRG[aaa, 8] == 0xfe00)
                                    {
                                        // Settings 0xfe00 and 0xfe01 compare counter1 directly
                                        // with SET_TIMER1 or SET_TIMER2, with no tenths scaling.
                                        if (counter1[aaa] >= SET_TIMER1)
                                        {
                                            c = 1;
                                            CNT_ENA[aaa] = 0;
                                        }
                                    }
                                    else if (PRG[aaa, 8] == 0xfe01)
                                    {
                                        if (counter1[aaa] >= SET_TIMER2)
                                        {
                                            c = 1;
                                            CNT_ENA[aaa] = 0;
                                        }
                                    }
                                }
                                break;
                            // In the stop lists selector 5 does not read Flash_flag1 as it does
                            // for the start operands. A setting of 0xff00 stops at once, and
                            // 0xff01 never sets c.
                            case 5:
                                if (PRG[aaa, 8] == 0xff00)
                                {
                                    c = 1;
                                }
                                if (PRG[aaa, 8] == 0xff01)
                                {
                                    break;
                                }
                                break;
                            case 30:
                                // Selector 30 uses SET_CHECKBOX_ONOFF for 0xff00 and
                                // SET_CHECKBOX_ONOFF_Mismatch for 0xff01, as the start tests do.
                                if (PRG[aaa, 8] == 0xff00)
                                {
                                    if ((SET_CHECKBOX_ONOFF & Span1_Method_Temp) == Span1_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                else if (PRG[aaa, 8] == 0xff01)
                                {
                                    if ((SET_CHECKBOX_ONOFF_Mismatch & Span1_Method_Temp) == Span1_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                break;
                        }
                    }
                    /****************************************************************/
                    if (PRG[aaa, 9] == 1)
                    {
                        // When column 9 is 1, the second stop operand is joined with AND. It is
                        // tested only if the first passed, and its result replaces c. Column 11 is
                        // its sense (0xff00 or 0xff01) or, for selector 4, its delay. A column 11
                        // value that matches no branch leaves c at 1, so the first operand alone
                        // stops the output.
                        if (c == 1)
                        {
                            switch (Span2_Sel[aaa])
                            {
                                case 1:
                                case 2:
                                case 6:
                                case 10:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        if ((Span2_Method & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    if (PRG[aaa, 11] == 0xff01)
                                    {
                                        if ((Span2_Method & Span2_Method_Temp) != Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    break;
                                case 9:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        if ((SET_CHECKBOX_ON & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    if (PRG[aaa, 11] == 0xff01)
                                    {
                                        if ((SET_CHECKBOX_OFF & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        if (b == 1)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    if (PRG[aaa, 11] == 0xff01)
                                    {
                                        if (b == 0)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    break;
                                case 4:
                                    // In the AND form the stop timer also has to run out. While
                                    // the output is not in state 3, c is forced to 0. The first
                                    // operand has to pass on the same scan as the timer, so it
                                    // must still hold when counter1 reaches the delay.
                                    if (PRG_flag[aaa] == 3)
                                    {
                                        CNT_ENA[aaa] = 2;
                                        if (PRG[aaa, 11] < 60001)
                                        {
                                            long by = 10;

                                            by = PRG[aaa, 11];
                                            if (counter1[aaa] >= (by * 10))
                                            {
                                                c = 1;
                                                CNT_ENA[aaa] = 0;
                                            }
                                            else
                                            {
                                                c = 0;
                                            }
                                        }
                                        else if (PRG[aaa, 11] == 0xfe00)
                                        {
                                            if (counter1[aaa] >= SET_TIMER1)
                                            {
                                                c = 1;
                                                CNT_ENA[aaa] = 0;
                                            }
                                            else
                                            {
                                                c = 0;
                                            }
                                        }
                                        else if (PRG[aaa, 11] == 0xfe01)
                                        {
                                            if (counter1[aaa] >= SET_TIMER2)
                                            {
                                                c = 1;
                                                CNT_ENA[aaa] = 0;
                                            }
                                            else
                                            {
                                                c = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        c = 0;
                                    }
                                    break;
                                case 5:
                                    // Selector 5 here decides c outright: 0xff00 keeps the first
                                    // operand's result of 1, and 0xff01 cancels it.
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        c = 1;
                                    }
                                    if (PRG[aaa, 11] == 0xff01)
                                    {
                                        c = 0;
                                    }
                                    break;
                                case 30:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        if ((SET_CHECKBOX_ONOFF & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    else if (PRG[aaa, 11] == 0xff01)
                                    {
                                        if ((SET_CHECKBOX_ONOFF_Mismatch & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                        else
                                        {
                                            c = 0;
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // When column 9 is 2, the second stop operand is joined with OR, so it can
                    // only raise c. Its tests are the same as for the first stop operand, with
                    // column 11 in place of column 8.
                    if (PRG[aaa, 9] == 2)
                    {
                        switch (Span2_Sel[aaa])
                        {
                            case 1:
                            case 2:
                            case 6:
                            case 10:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:
                            case 28:
                                if ((PRG[aaa, 11] == 0xff00) && ((Span2_Method & Span2_Method_Temp) == Span2_Method_Temp))
                                {
                                    c = 1;
                                }
                                if ((PRG[aaa, 11] == 0xff01) && ((Span2_Method & Span2_Method_Temp) != Span2_Method_Temp))
                                {
                                    c = 1;
                                }
                                break;
                            case 9:
                                if (PRG[aaa, 11] == 0xff00)
                                {
                                    if ((SET_CHECKBOX_ON & Span2_Method_Temp) == Span2_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                if (PRG[aaa, 11] == 0xff01)
                                {
                                    if ((SET_CHECKBOX_OFF & Span2_Method_Temp) == Span2_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                break;
                            case 3:
                                if ((PRG[aaa, 11] == 0xff00) && (b == 1))
                                {
                                    c = 1;
                                }
                                if ((PRG[aaa, 11] == 0xff01) && (b == 0))
                                {
                                    c = 1;
                                }
                                break;
                            case 4:
                                // The OR timer waits on counter1 only while the output is on,
                                // exactly as the first-operand timer does, and sets CNT_ENA to 2
                                // while it waits.
                                if (PRG_flag[aaa] == 3)
                                {
                                    CNT_ENA[aaa] = 2;
                                    if (PRG[aaa, 11] < 60001)
                                    {
                                        long by = 10;

                                        by = PRG[aaa, 11];
                                        if (counter1[aaa] >= (by * 10))
                                        {
                                            c = 1;
                                            CNT_ENA[aaa] = 0;
                                        }
                                    }
                                    else if (PRG[aaa, 11] == 0xfe00)
                                    {
                                        if (counter1[aaa] >= SET_TIMER1)
                                        {
                                            c = 1;
                                            CNT_ENA[aaa] = 0;
                                        }
                                    }
                                    else if (PRG[aaa, 11] == 0xfe01)
                                    {
                                        if (counter1[aaa] >= SET_TIMER2)
                                        {
                                            c = 1;
                                            CNT_ENA[aaa] = 0;
                                        }
                                    }
                                }
                                break;

                            case 5:
                                if (PRG[aaa, 11] == 0xff00)
                                {
                                    c = 1;
                                }
                                if (PRG[aaa, 11] == 0xff01)
                                {
                                    break;
                                }
                                break;
                            case 30:
                                if (PRG[aaa, 11] == 0xff00)
                                {
                                    if ((SET_CHECKBOX_ONOFF & Span2_Method_Temp) == Span2_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                else if (PRG[aaa, 11] == 0xff01)
                                {
                                    if ((SET_CHECKBOX_ONOFF_Mismatch & Span2_Method_Temp) == Span2_Method_Temp)
                                    {
                                        c = 1;
                                    }
                                }
                                break;
                        }
                        // Once either stop operand passes, a pending sequential wait and any
                        // running stop timer are cancelled, so the output's next start begins
                        // cleanly.
                        if (c == 1)
                        {
                            Span2_flag[aaa] = 0;
                            CNT_ENA[aaa] = 0;
                        }
                    }

                    if (PRG[aaa, 9] == 3)
                    {
                        // When column 9 is 3, the stop is sequential. The first stop operand
                        // passing does not stop the output. Instead it sets Span2_flag, clears c
                        // and restarts counter1, so the second operand is then awaited on this and
                        // later scans. Because Span2_flag now skips the first-operand block, later
                        // scans test only the second operand.
                        if (c == 1)
                        {
                            Span2_flag[aaa] = 1;
                            c = 0;
                            counter1[aaa] = 0;
                        }
                        // The second operand is tested on the same scan that started the wait.
                        // With a timer of 0, counter1 has just been reset to 0 and already meets
                        // the delay, so the stop completes at once.
                        if (Span2_flag[aaa] == 1)
                        {
                            switch (Span2_Sel[aaa])
                            {
                                case 1:
                                case 2:
                                case 6:
                                case 10:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                case 25:
                                case 26:
                                case 27:
                                case 28:
                                    // Example: first stop operand an input with 0xff00, second a
                                    // timer with column 11 = 5 on an output in state 3. The input
                                    // turning on starts the wait and restarts counter1, and the
                                    // output stops once counter1 reaches 50.
                                    if ((PRG[aaa, 11] == 0xff00) && ((Span2_Method & Span2_Method_Temp) == Span2_Method_Temp))
                                    {
                                        c = 1;
                                    }
                                    if ((PRG[aaa, 11] == 0xff01) && ((Span2_Method & Span2_Method_Temp) != Span2_Method_Temp))
                                    {
                                        c = 1;
                                    }
                                    break;
                                case 9:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        if ((SET_CHECKBOX_ON & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                    }
                                    if (PRG[aaa, 11] == 0xff01)
                                    {
                                        if ((SET_CHECKBOX_OFF & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                    }
                                    break;

                                case 3:
                                    if ((PRG[aaa, 11] == 0xff00) && (b == 1))
                                    {
                                        c = 1;
                                    }
                                    if ((PRG[aaa, 11] == 0xff01) && (b == 0))
                                    {
                                        c = 1;
                                    }
                                    break;
                                case 4:
                                    if (PRG_flag[aaa] == 3)
                                    {
                                        // CNT_ENA 3 marks the sequential timer. Unlike the other
                                        // timer branches it is not cleared when the time is
                                        // reached here; the c == 1 step below clears it together
                                        // with Span2_flag.
                                        CNT_ENA[aaa] = 3;
                                        if (PRG[aaa, 11] < 60001)
                                        {
                                            long by = 10;

                                            by = PRG[aaa, 11];
                                            if (counter1[aaa] >= (by * 10))
                                            {
                                                c = 1;
                                            }
                                        }
                                        else if (PRG[aaa, 11] == 0xfe00)
                                        {
                                            if (counter1[aaa] >= SET_TIMER1)
                                            {
                                                c = 1;
                                            }
                                        }
                                        else if (PRG[aaa, 11] == 0xfe01)
                                        {
                                            if (counter1[aaa] >= SET_TIMER2)
                                            {
                                                c = 1;
                                            }
                                        }
                                    }
                                    break;
                                case 5:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        c = 1;
                                    }
                                    if (PRG[aaa, 11] == 0xff01)
                                    {
                                        break;
                                    }
                                    break;
                                case 30:
                                    if (PRG[aaa, 11] == 0xff00)
                                    {
                                        if ((SET_CHECKBOX_ONOFF & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                    }
                                    else if (PRG[aaa, 11] == 0xff01)
                                    {
                                        if ((SET_CHECKBOX_ONOFF_Mismatch & Span2_Method_Temp) == Span2_Method_Temp)
                                        {
                                            c = 1;
                                        }
                                    }
                                    break;
                            }
                            if (c == 1)
                            {
                                Span2_flag[aaa] = 0;
                                CNT_ENA[aaa] = 0;
                            }
                        }
                    }

                    /****************************************************************/
                    if (PRG_flag[aaa] == 0)
                    {
                        // State 0 is idle, and the output bit is cleared on every scan. A start
                        // needs a rising edge: b is 1 now and Cond_memo, which holds the last
                        // scan's b, is 0. A start condition that is still true when the output
                        // returns to idle does not restart it.
                        SET_OUT_memo[aaa / TheAmountInOneIndexData] &= ~OUT_Temp;
                        if ((b == 1) && (Cond_memo[aaa] == 0))
                        {
                            // Column 5 below 3 picks the start mode directly. Value 1 runs the
                            // on-delay once the edge is seen, 2 needs b to stay 1 through the
                            // delay, and 0 never leaves idle. Resetting counter here measures the
                            // delay from this edge.
                            if (PRG[aaa, 5] < 3)
                            {
                                PRG_flag[aaa] = PRG[aaa, 5];
                                counter[aaa] = 0;
                            }
                            else
                            {
                                // With column 5 of 3 or more, PRG_Time counts rising edges while
                                // idle, and the delay starts when the count equals column 5 minus
                                // 10. For example, column 5 = 13 starts on the third rising edge.
                                // Started outputs always enter state 1, the mode that needs no
                                // held condition.
                                PRG_Time[aaa]++;
                                if (PRG_Time[aaa] == (PRG[aaa, 5] - 10))
                                {
                                    PRG_flag[aaa] = 1;
                                    counter[aaa] = 0;
                                }
                            }
                        }
                        // In counting mode a stop result clears both the state and the edge count
                        // on any idle scan, even one where the count has just moved the state to
                        // 1. A stop condition that stays true therefore keeps the count from
                        // building up.
                        if ((PRG[aaa, 5] > 2) && (c == 1))
                        {
                            PRG_flag[aaa] = 0;
                            PRG_Time[aaa] = 0;
                        }

                    }
                    // State 1 runs the on-delay on counter, with CNT_ENA 1. The state blocks are
                    // plain ifs in sequence, so a state entered above is handled on the same scan.
                    // A stop result aborts to idle, but the delay check below still runs with
                    // counter at 0, so only a delay of 0 then turns the output on.
                    if (PRG_flag[aaa] == 1)
                    {
                        CNT_ENA[aaa] = 1;
                        if (c == 1)
                        {
                            PRG_flag[aaa] = 0;
                            counter[aaa] = 0;
                            CNT_ENA[aaa] = 0;
                        }

                        // A delay up to 60000 is in tenths of counter; for example Message 3 needs
                        // counter 30. Message values from 60001 to 0xfdff or above 0xfe01 match no
                        // branch, so the output stays in this state without turning on.
                        if (Message < 60001)
                        {

                            long by = 10;

                            by = Message;
                            if (counter[aaa] >= (by * 10))
                            {
                                // Reaching the delay sets the output bit, moves to state 3,
                                // restarts counter1 for any stop timer and drops any pending
                                // sequential stop. The same four steps follow the SET_TIMER1 and
                                // SET_TIMER2 delays below.
                                SET_OUT_memo[aaa / TheAmountInOneIndexData] |= OUT_Temp;
                                PRG_flag[aaa] = 3;
                                counter1[aaa] = 0;
                                Span2_flag[aaa] = 0;
                                CNT_ENA[aaa] = 0;
                            }
                        }
                        else
                            if (Message == 0xfe00)
                            {
                                if (counter[aaa] >= SET_TIMER1)
                                {
                                    SET_OUT_memo[aaa / TheAmountInOneIndexData] |= OUT_Temp;
                                    PRG_flag[aaa] = 3;
                                    counter1[aaa] = 0;
                                    Span2_flag[aaa] = 0;
                                    CNT_ENA[aaa] = 0;
                                }
                            }
                            else
                                if (Message == 0xfe01)
                                {
                                    if (counter[aaa] >= SET_TIMER2)
                                    {
                                        SET_OUT_memo[aaa / TheAmountInOneIndexData] |= OUT_Temp;
                                        PRG_flag[aaa] = 3;
                                        counter1[aaa] = 0;
                                        Span2_flag[aaa] = 0;
                                        CNT_ENA[aaa] = 0;
                                    }
                                }
                    }
                    /****************************************************************/
                    if (PRG_flag[aaa] == 2)
                    {

                        // State 2 is the held on-delay. It completes only if b stays 1 on every
                        // scan, and b falling to 0 cancels it back to idle. Otherwise it behaves
                        // like state 1, including the abort by a stop result.
                        CNT_ENA[aaa] = 1;
                        if (b == 0)
                        {
                            PRG_flag[aaa] = 0;
                            counter[aaa] = 0;
                            CNT_ENA[aaa] = 0;
                        }
                        else
                        {
                            if (c == 1)
                            {
                                PRG_flag[aaa] = 0;
                                counter[aaa] = 0;
                                CNT_ENA[aaa] = 0;
                            }
                            if (Message < 60001)
                            {

                                long by = 10;

                                by = Message;
                                if (counter[aaa] >= (by * 10))
                                {
                                    SET_OUT_memo[aaa / TheAmountInOneIndexData] |= OUT_Temp;
                                    PRG_flag[aaa] = 3;
                                    counter1[aaa] = 0;
                                    Span2_flag[aaa] = 0;
                                    CNT_ENA[aaa] = 0;
                                }

                            }
                            else if (Message == 0xfe00)
                            {
                                if (counter[aaa] >= SET_TIMER1)
                                {
                                    SET_OUT_memo[aaa / TheAmountInOneIndexData] |= OUT_Temp;
                                    PRG_flag[aaa] = 3;
                                    counter1[aaa] = 0;
                                    Span2_flag[aaa] = 0;
                                    CNT_ENA[aaa] = 0;
                                }
                            }
                            else if (Message == 0xfe01)
                            {
                                if (counter[aaa] >= SET_TIMER2)
                                {
                                    SET_OUT_memo[aaa / TheAmountInOneIndexData] |= OUT_Temp;
                                    PRG_flag[aaa] = 3;
                                    counter1[aaa] = 0;
                                    Span2_flag[aaa] = 0;
                                    CNT_ENA[aaa] = 0;
                                }
                            }
                        }

                    }
                    /******************************************************************/
                    Cond_memo[aaa] = b;	// for rising condition
                    // State 3 means the output is on until c is 1; then the bit is cleared and
                    // PRG_Time reset, so edge counting starts over. c was computed before the
                    // state steps. If it is 1 on the scan the output entered state 3, the bit is
                    // set and cleared again before being published.
                    if (PRG_flag[aaa] == 3)
                    {
                        if (c == 1)
                        {
                            PRG_flag[aaa] = 0;
                            PRG_Time[aaa] = 0;
                            SET_OUT_memo[aaa / TheAmountInOneIndexData] &= ~OUT_Temp;

                        }
                    }
                    /****************************************************************/

                }
                // The index advances for every output, whether or not its program ran this scan.
                aaa++;
            }
            // Publishing happens once after all outputs are processed. SET_OUT_memo[0] to [8]
            // overwrite SET_OUT to SET_OUT9 completely on each call.
            SET_OUT = SET_OUT_memo[0];
            SET_OUT2 = SET_OUT_memo[1];
            SET_OUT3 = SET_OUT_memo[2];
            SET_OUT4 = SET_OUT_memo[3];
            SET_OUT5 = SET_OUT_memo[4];
            SET_OUT6 = SET_OUT_memo[5];
            SET_OUT7 = SET_OUT_memo[6];
            SET_OUT8 = SET_OUT_memo[7];
            SET_OUT9 = SET_OUT_memo[8];

            // The remaining loops act only on the published words. An output with PRG_ENA 11, 12
            // or 13 has its bit cleared while Flash_flag1, 2 or 3 is 0, so it blinks with that
            // flag while its program holds it on. SET_OUT_memo keeps the steady value for the next
            // scan.
            aaa = 0;
            while (aaa < TheAmountInOneIndexData)
            {
                // In the first word the output number is itself the OUT_table index, matching aaa
                // % TheAmountInOneIndexData from the main loop.
                OUT_Temp = OUT_table[aaa];
                switch (PRG_ENA[aaa])
                {
                    case 11:
                        if (Flash_flag1 == 0)
                        {
                            SET_OUT &= ~OUT_Temp;
                        }
                        break;
                    case 12:
                        if (Flash_flag2 == 0)
                        {
                            SET_OUT &= ~OUT_Temp;
                        }
                        break;
                    case 13:
                        if (Flash_flag3 == 0)
                        {
                            SET_OUT &= ~OUT_Temp;
                        }
                        break;
                }
                // CountSET mirrors the edge count of each output, including outputs with PRG_ENA
                // below 10, whose PRG_Time this method does not change.
                CountSET[aaa] = PRG_Time[aaa];
                aaa++;
            }
            // The fixed bounds 128, 192, 256 and 272 split the outputs into the same words as aaa
            // / TheAmountInOneIndexData in the main loop only when TheAmountInOneIndexData is 64.
            // Outputs from TheAmountInOneIndexData up to 127 are gated in SET_OUT2.
            aaa = TheAmountInOneIndexData;
            while (aaa < 128)
            {
                OUT_Temp = OUT_table[aaa - TheAmountInOneIndexData];
                switch (PRG_ENA[aaa])
                {
                    case 11:
                        if (Flash_flag1 == 0)
                        {
                            SET_OUT2 &= ~OUT_Temp;
                        }
                        break;
                    case 12:
                        if (Flash_flag2 == 0)
                        {
                            SET_OUT2 &= ~OUT_Temp;
                        }
                        break;
                    case 13:
                        if (Flash_flag3 == 0)
                        {
                            SET_OUT2 &= ~OUT_Temp;
                        }
                        break;
                }
                CountSET[aaa] = PRG_Time[aaa];
                aaa++;
            }
            // Outputs 128 to 191 are gated in SET_OUT3, each using OUT_table[aaa - 128] as its
            // bit.
            aaa = 128;
            while (aaa < 192)
            {
                OUT_Temp = OUT_table[aaa - 128];
                switch (PRG_ENA[aaa])
                {
                    case 11:
                        if (Flash_flag1 == 0)
                        {
                            SET_OUT3 &= ~OUT_Temp;
                        }
                        break;
                    case 12:
                        if (Flash_flag2 == 0)
                        {
                            SET_OUT3 &= ~OUT_Temp;
                        }
                        break;
                    case 13:
                        if (Flash_flag3 == 0)
                        {
                            SET_OUT3 &= ~OUT_Temp;
                        }
                        break;
                }
                CountSET[aaa] = PRG_Time[aaa];
                aaa++;
            }
            // Outputs 192 to 255 are gated in SET_OUT4, each using OUT_table[aaa - 192] as its
            // bit.
            aaa = 192;
            while (aaa < 256)
            {
                OUT_Temp = OUT_table[aaa - 192];
                switch (PRG_ENA[aaa])
                {
                    case 11:
                        if (Flash_flag1 == 0)
                        {
                            SET_OUT4 &= ~OUT_Temp;
                        }
                        break;
                    case 12:
                        if (Flash_flag2 == 0)
                        {
                            SET_OUT4 &= ~OUT_Temp;
                        }
                        break;
                    case 13:
                        if (Flash_flag3 == 0)
                        {
                            SET_OUT4 &= ~OUT_Temp;
                        }
                        break;
                }
                CountSET[aaa] = PRG_Time[aaa];
                aaa++;
            }
            // Outputs 256 to 271 use OUT_table[0] to [15] in SET_OUT5. Outputs from 272 up get no
            // flash gating and no CountSET copy, so SET_OUT6 to SET_OUT9 are published exactly as
            // built.
            aaa = 256;
            while (aaa < 272)
            {
                OUT_Temp = OUT_table[aaa - 256];
                switch (PRG_ENA[aaa])
                {
                    case 11:
                        if (Flash_flag1 == 0)
                        {
                            SET_OUT5 &= ~OUT_Temp;
                        }
                        break;
                    case 12:
                        if (Flash_flag2 == 0)
                        {
                            SET_OUT5 &= ~OUT_Temp;
                        }
                        break;
                    case 13:
                        if (Flash_flag3 == 0)
                        {
                            SET_OUT5 &= ~OUT_Temp;
                        }
                        break;
                }
                CountSET[aaa] = PRG_Time[aaa];
                aaa++;
            }
        }
    }
}
