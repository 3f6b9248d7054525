/*
 * Writes the data of an input screen, passed as one 登録情報DTO, into the 工事データ database through OLE
 * DB and Dapper, replacing what its tables held. 保存 opens a single connection and runs up to five
 * transactions in a fixed order: the 工事情報 header, then the 入力情報 group with the 桝 and 取付管 tables,
 * then the 舗装集計 tables, then the 本復旧単独 tables, then 集計表_修正. Each private helper receives that
 * connection and the current transaction, empties its table and inserts one row per list element.
 * Two private enums send shared helpers to the right table family.
 */
using 精算システム_公ます.DB;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.EntityDataModel.Master;
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace 精算システム_公ます.Dao.入力画面
{
    /// <summary>
    /// Holds no fields, so each 保存 call works only on the connection it opens and the DTO it
    /// receives, and the private helpers share state only through the db and tran arguments passed
    /// to them. Every helper except 工事情報の保存 treats its table as holding one data set: it deletes
    /// every row before inserting, so after a successful save each table holds exactly the rows of
    /// its list and nothing from earlier saves.
    /// </summary>
    public class 入力画面Dao : BaseDao
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="登録情報dto"></param>
        public void 保存(登録情報DTO 登録情報dto)
        {
            // 保存 commits in up to five separate transactions on this one connection, so a failure
            // rolls back only the block it happens in. For example, if the 舗装集計 block throws, 工事情報
            // and the 入力情報 group stay committed, the 本復旧単独 and 集計表_修正 blocks never run, and the
            // exception reaches the caller. The using block disposes the connection whether or not
            // an exception escapes.
            using (OleDbConnection db = new 工事データDBConnection().GetConnection())
            {
                // The connection must be open before BeginTransaction is called; each later
                // transaction is begun only after the using block of the previous one has ended,
                // so one transaction at a time is active on it.
                db.Open();

                // The first transaction covers only the 工事情報 row, so the header data is committed
                // even when 入力情報List is null and none of the later blocks run.
                using (OleDbTransaction transaction = db.BeginTransaction())
                {
                    try
                    {
                        // Besides inserting or updating the single header row, this call runs
                        // 補助工法パッチ, which changes the table schema on a second connection outside
                        // this transaction.
                        工事情報の保存(db, transaction, 登録情報dto.工事情報);
                        
                        // Committing here makes the header durable before any list table is
                        // touched; a failure in a later block does not undo it.
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        // Rollback discards whatever 工事情報の保存 wrote before it failed; the exception
                        // is then rethrown, so no later block runs and the caller sees the message
                        // naming the 工事情報 table.
                        transaction.Rollback();
                        // Rethrowing leaves the using blocks to dispose the transaction and then
                        // close the connection.
                        throw e;
                    }
                }

                //入力情報、公ます詳細、公ます_断面、公ます_舗装構成、公ます_舗装構成詳細、取付管_断面、取付管_舗装構成、取付管_舗装構成詳細
                if (登録情報dto.入力情報List != null)
                {
                    // Only 入力情報List is tested for null; the seven other lists of this block are
                    // passed on as they are, and a null one makes its save method throw inside
                    // foreach, which rolls back the whole group. The three later blocks are nested
                    // inside this null check, so a DTO with a null 入力情報List saves only 工事情報.
                    using (OleDbTransaction transaction = db.BeginTransaction())
                    {
                        try
                        {
                            // 入力情報 is written first in the group. All eight tables of the group
                            // are emptied and refilled inside this one transaction, so either all
                            // of them hold the new rows or, after a rollback, none of them has
                            // changed.
                            入力情報の保存(db, transaction, 登録情報dto.入力情報List);
                            // 公ます詳細 rows get no ID column of their own in the INSERT; each is tied
                            // to its 入力情報 row only by the 入力情報ID value it carries.
                            公ます詳細の保存(db, transaction, 登録情報dto.公ます詳細List);
                            // 桝断面List fills 桝_断面; each row carries a 舗装構成ID value, and the
                            // composition rows with those IDs are written by the next two calls.
                            公ます断面の保存(db, transaction, 登録情報dto.桝断面List);
                            // With 舗装構成登録先.桝 the rows go to 桝_舗装構成; the same method with the other
                            // three targets writes the 取付管, 舗装集計 and 本復旧単独 composition tables,
                            // each emptied separately.
                            舗装構成の保存(db, transaction, 登録情報dto.桝断面舗装構成List, 舗装構成登録先.桝);
                            // The detail rows go to 桝_舗装構成_詳細 and link to the rows written on the
                            // previous line only through their 舗装構成ID values.
                            舗装構成詳細の保存(db, transaction, 登録情報dto.桝断面舗装構成詳細List, 舗装構成登録先.桝);
                            // 取付管断面の保存 fills 取付管_断面, the widest row in this class with 58 columns.
                            取付管断面の保存(db, transaction, 登録情報dto.取付管断面List);
                            // The same method as for 桝, now with the 取付管 target, so it empties and
                            // refills 取付管_舗装構成 and leaves 桝_舗装構成 as just written.
                            舗装構成の保存(db, transaction, 登録情報dto.取付管断面舗装構成List, 舗装構成登録先.取付管);
                            // Writes 取付管_舗装構成_詳細; the 桝 detail rows written three calls earlier
                            // live in another table and are not deleted by this call.
                            舗装構成詳細の保存(db, transaction, 登録情報dto.取付管断面舗装構成詳細List, 舗装構成登録先.取付管);

                            // Commits all eight tables of the group as one unit.
                            transaction.Commit();
                        }
                        catch (Exception e)
                        {
                            // Rolling back restores all eight tables, including those whose DELETE
                            // and INSERT had already succeeded before the failing call.
                            transaction.Rollback();
                            // Rethrowing ends 保存 here: the 舗装集計, 本復旧単独 and 集計表_修正 blocks are
                            // skipped, while 工事情報 stays committed.
                            throw e;
                        }
                    }

                    //断面_舗装集計、舗装集計入力、舗装集計入力_仮復旧、舗装集計入力_路盤復旧、舗装集計入力_舗装復旧、舗装集計入力_街きょ面積、舗装集計入力_関連補修工事、舗装集計入力_追加工種、舗装構成、舗装構成詳細
                    if (登録情報dto.舗装集計入力List != null)
                    {
                        // This block runs only when 舗装集計入力List is non-null; the nine other lists
                        // it passes, such as 断面_舗装集計List, get no null check of their own. It
                        // commits separately from the 入力情報 group, so a failure here leaves that
                        // group saved.
                        using (OleDbTransaction transaction = db.BeginTransaction())
                        {
                            try
                            {
                                // 断面_舗装集計 holds only pairs of 断面ID and 舗装集計ID; it has no 本復旧単独
                                // counterpart, so only this block writes it.
                                断面舗装集計の保存(db, transaction, 登録情報dto.断面_舗装集計List);
                                // With 舗装集計登録先.舗装集計 the method writes the 舗装集計入力 table; the 本復旧単独
                                // block calls it again with the other enum member and its own
                                // list.
                                舗装集計の保存(db, transaction, 登録情報dto.舗装集計入力List, 舗装集計登録先.舗装集計);
                                // The 仮復旧面積 list fills 舗装集計入力_仮復旧; its rows and those of the next
                                // five calls carry 舗装集計入力ID values matching the rows written on
                                // the previous line.
                                舗装集計_仮復旧の保存(db, transaction, 登録情報dto.舗装集計_仮復旧面積List, 舗装集計登録先.舗装集計);
                                // 路盤復旧 rows carry up to five 路盤控除 name and area pairs in fixed
                                // columns.
                                舗装集計_路盤復旧の保存(db, transaction, 登録情報dto.舗装集計_路盤復旧List, 舗装集計登録先.舗装集計);
                                // 舗装復旧 rows carry up to five 舗装控除 pairs plus the 切断 and 斜め切断
                                // columns.
                                舗装集計_舗装復旧の保存(db, transaction, 登録情報dto.舗装集計_舗装復旧List, 舗装集計登録先.舗装集計);
                                // 街きょ面積 rows store block, thickness and area values exactly as the
                                // model holds them; nothing is computed on the way in.
                                舗装集計_街きょ面積の保存(db, transaction, 登録情報dto.舗装集計_街きょ面積List, 舗装集計登録先.舗装集計);
                                舗装集計_関連補修工事の保存(db, transaction, 登録情報dto.舗装集計_関連補修工事List, 舗装集計登録先.舗装集計);
                                舗装集計_追加工種の保存(db, transaction, 登録情報dto.舗装集計_追加工種List, 舗装集計登録先.舗装集計);
                                // The 舗装集計 target writes 舗装集計_舗装構成, a name without the 入力 that the
                                // other tables of this block carry.
                                舗装構成の保存(db, transaction, 登録情報dto.舗装集計_舗装構成List, 舗装構成登録先.舗装集計);
                                // Detail rows go to 舗装集計_舗装構成_詳細 and join the rows above through
                                // 舗装構成ID.
                                舗装構成詳細の保存(db, transaction, 登録情報dto.舗装集計_舗装構成詳細List, 舗装構成登録先.舗装集計);

                                // Commits the ten tables of this block together.
                                transaction.Commit();
                            }
                            catch (Exception e)
                            {
                                // Rollback undoes only this block; 工事情報 and the 入力情報 group were
                                // committed earlier and stay as written.
                                transaction.Rollback();
                                // Rethrowing also skips the 本復旧単独 and 集計表_修正 blocks, even when
                                // their lists are set.
                                throw e;
                            }
                        }
                    }

                    //本復旧単独_入力情報、本復旧単独_仮復旧、本復旧単独_路盤復旧、本復旧単独_舗装復旧、本復旧単独_街きょ面積、本復旧単独_関連補修工事、本復旧単独_追加工種
                    if (登録情報dto.本復旧単独List != null)
                    {
                        // The 本復旧単独 block reuses the 舗装集計 save methods with the 本復旧単独 target, so
                        // the same column layouts are written to tables named with 本復旧単独. It is
                        // tested independently of 舗装集計入力List, so either block can run without the
                        // other as long as 入力情報List is non-null.
                        using (OleDbTransaction transaction = db.BeginTransaction())
                        {
                            try
                            {
                                // The list type is 舗装集計入力EntityDataModel here too, so a 本復旧単独 row
                                // has the same eleven columns, including the 舗装集計入力ID column, as a
                                // 舗装集計入力 row.
                                舗装集計の保存(db, transaction, 登録情報dto.本復旧単独List,舗装集計登録先.本復旧単独);
                                // The rows go to 本復旧単独_仮復旧, still keyed by a column named 舗装集計入力ID
                                // because the column list is shared with the 舗装集計 target.
                                舗装集計_仮復旧の保存(db, transaction, 登録情報dto.本復旧単独_仮復旧面積List, 舗装集計登録先.本復旧単独);
                                舗装集計_路盤復旧の保存(db, transaction, 登録情報dto.本復旧単独_路盤復旧List, 舗装集計登録先.本復旧単独);
                                舗装集計_舗装復旧の保存(db, transaction, 登録情報dto.本復旧単独_舗装復旧List, 舗装集計登録先.本復旧単独);
                                舗装集計_街きょ面積の保存(db, transaction, 登録情報dto.本復旧単独_街きょ面積List, 舗装集計登録先.本復旧単独);
                                舗装集計_関連補修工事の保存(db, transaction, 登録情報dto.本復旧単独_関連補修工事List, 舗装集計登録先.本復旧単独);
                                舗装集計_追加工種の保存(db, transaction, 登録情報dto.本復旧単独_追加工種List, 舗装集計登録先.本復旧単独);
                                // With the 本復旧単独 target the composition rows go to 本復旧単独_舗装構成 and
                                // the detail rows on the next line to 本復旧単独_舗装構成_詳細.
                                舗装構成の保存(db, transaction, 登録情報dto.本復旧単独_舗装構成List, 舗装構成登録先.本復旧単独);
                                舗装構成詳細の保存(db, transaction, 登録情報dto.本復旧単独_舗装構成詳細List, 舗装構成登録先.本復旧単独);

                                // Commits the nine 本復旧単独 tables together.
                                transaction.Commit();
                            }
                            catch (Exception e)
                            {
                                // Rolling back here leaves the 舗装集計 block, if it ran, committed.
                                transaction.Rollback();
                                // Rethrowing skips the 集計表_修正 block.
                                throw e;
                            }
                        }
                    }

                    //集計表修正
                    if (登録情報dto.集計表_修正List != null)
                    {
                        // 集計表_修正 gets its own transaction and its own null test, so corrections
                        // are saved even when neither 舗装集計 list is set, as long as 入力情報List is
                        // non-null.
                        using (OleDbTransaction transaction = db.BeginTransaction())
                        {
                            try
                            {
                                // One table only, so this transaction covers one DELETE and one
                                // INSERT per element.
                                集計表修正の保存(db, transaction, 登録情報dto.集計表_修正List);

                                transaction.Commit();
                            }
                            catch (Exception e)
                            {
                                // A failure here restores only 集計表_修正; every earlier block stays
                                // committed.
                                transaction.Rollback();
                                throw e;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole 集計表_修正 table with the given rows. Unlike the other save methods it
        /// has no try/catch of its own, so a failure, including a NullReferenceException from a
        /// null list, reaches 保存 as the raw exception instead of one carrying a table message.
        /// </summary>
        private void 集計表修正の保存(OleDbConnection db, OleDbTransaction tran, List<集計表_修正EntityDataModel> 集計表_修正List)
        {
            // A fixed name; the variable keeps the DELETE and INSERT text pointing at the same
            // table.
            string tableName = "集計表_修正";
            // Deleting every row first makes the save a full replacement: an empty list leaves the
            // table empty, and rows dropped on screen disappear because they are not reinserted.
            db.Execute("DELETE FROM " + tableName, null, tran);

            // Each element becomes one INSERT run with the same transaction, so all inserts commit
            // or roll back together with the DELETE above.
            foreach (var model in 集計表_修正List)
            {
                // The anonymous object's properties p1 to p5 supply @p1 to @p5; adding a column
                // means extending the column list, the VALUES list and the object together.
                db.Execute("INSERT INTO " + tableName + @" (
                                [CIVILコード]
                               ,[施工区分]
                               ,[単価区分]
                               ,[清算値]
                               ,[備考]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5)",
                                new
                                {
                                    p1 = model.CIVILコード,
                                    p2 = model.施工区分,
                                    p3 = model.単価区分,
                                    p4 = model.清算値,
                                    p5 = model.備考,
                                },
                                tran);
            }
        }

        /// <summary>
        /// Empties and refills the 追加工種 table chosen by type, four columns per row: 舗装集計入力ID,
        /// CIVILコード, 数量 and 自己負担数量. Every call in 保存 passes one of the two 舗装集計登録先 members, and
        /// each has a case below, so tableName is always set before the DELETE.
        /// </summary>
        private void 舗装集計_追加工種の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計_追加工種EntityDataModel> 舗装集計_追加工種List, 舗装集計登録先 type)
        {
            try
            {
                // A table name cannot be an SQL parameter, so it is concatenated into the
                // statement text; it comes only from the literals in the switch.
                string tableName = "";

                // 舗装集計 maps to the 舗装集計入力_ table, 本復旧単独 to the 本復旧単独_ table.
                switch (type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力_追加工種";
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独_追加工種";
                        break;
                }
                // Runs inside tran, so the emptied table is restored if any later call in the same
                // block fails.
                db.Execute("DELETE FROM " + tableName, null, tran);

                // A null list throws here; the catch below wraps it with the table message and 保存
                // rolls the block back.
                foreach (var model in 舗装集計_追加工種List)
                {
                    // Four placeholders in column order; the row has no key of its own, only the
                    // 舗装集計入力ID of the row it belongs to.
                    db.Execute("INSERT INTO " + tableName + @" (
                                [舗装集計入力ID]
                               ,[CIVILコード]
                               ,[数量]
                               ,[自己負担数量]
                               ) VALUES( @p1, @p2, @p3, @p4)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.CIVILコード,
                                        p3 = model.数量,
                                        p4 = model.自己負担数量,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // The cause is kept as InnerException. The message names the 舗装集計入力 table for both
                // targets, so the call site or the inner exception tells which table failed.
                throw new Exception("舗装集計入力_追加工種テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Same pattern as the 追加工種 method for the 関連補修工事 rows: the switch picks 舗装集計入力_関連補修工事 or
        /// 本復旧単独_関連補修工事, the table is emptied, then each element is inserted with 舗装集計入力ID, タイプ, 延長
        /// and 自己負担延長.
        /// </summary>
        private void 舗装集計_関連補修工事の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計_関連補修工事EntityDataModel> 舗装集計_関連補修工事List, 舗装集計登録先 type)
        {
            try
            {
                string tableName = "";

                // Both enum members are covered, so the DELETE below never runs against an empty
                // table name for any call made in this class.
                switch (type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力_関連補修工事";
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独_関連補修工事";
                        break;
                }
                // Emptying first means an empty list leaves the selected table with no rows after
                // commit.
                db.Execute("DELETE FROM " + tableName, null, tran);

                foreach (var model in 舗装集計_関連補修工事List)
                {
                    // @p1 to @p4 take the four model values in column order.
                    db.Execute("INSERT INTO " + tableName + @" (
                                [舗装集計入力ID]
                               ,[タイプ]
                               ,[延長]
                               ,[自己負担延長]
                               ) VALUES( @p1, @p2, @p3, @p4)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.タイプ,
                                        p3 = model.延長,
                                        p4 = model.自己負担延長,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // Wraps every failure, including a null list, with the table message and keeps the
                // cause as InnerException; the text is the same for both targets.
                throw new Exception("舗装集計入力_関連補修工事テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Fills 舗装集計入力_街きょ面積 or 本復旧単独_街きょ面積 with sixteen columns per row. Lengths, widths,
        /// thicknesses, deductions and areas are stored as the model holds them; nothing here
        /// derives one from another.
        /// </summary>
        private void 舗装集計_街きょ面積の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計_街きょ面積EntityDataModel> 舗装集計_街きょ面積List, 舗装集計登録先 type)
        {
            try
            {
                string tableName = "";

                // The two cases select the table family; the column list below is identical for
                // both.
                switch (type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力_街きょ面積";
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独_街きょ面積";
                        break;
                }
                // Runs in the caller's transaction, like every DELETE in this class apart from the
                // schema change in 補助工法パッチ.
                db.Execute("DELETE FROM " + tableName, null, tran);

                foreach (var model in 舗装集計_街きょ面積List)
                {
                    // Sixteen placeholders map one to one to the sixteen columns; for example @p13
                    // and @p14 carry the single 舗装控除名称 and 舗装控除面積 pair, @p15 the 街きょ面積 and @p16
                    // the 自己負担面積.
                    db.Execute("INSERT INTO " + tableName + @" (
                                [舗装集計入力ID]
                               ,[施工箇所]
                               ,[計算タイプ]
                               ,[施工延長]
                               ,[施工幅]
                               ,[ブロックタイプ]
                               ,[前厚]
                               ,[後厚]
                               ,[調整Co厚]
                               ,[砕石厚]
                               ,[ブロック施工タイプ]
                               ,[切断延長]
                               ,[舗装控除名称]
                               ,[舗装控除面積]
                               ,[街きょ面積]
                               ,[自己負担面積]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.施工箇所,
                                        p3 = model.計算タイプ,
                                        p4 = model.施工延長,
                                        p5 = model.施工幅,
                                        p6 = model.ブロックタイプ,
                                        p7 = model.前厚,
                                        p8 = model.後厚,
                                        p9 = model.調整Co厚,
                                        p10 = model.砕石厚,
                                        p11 = model.ブロック施工タイプ,
                                        p12 = model.切断延長,
                                        p13 = model.舗装控除名称,
                                        p14 = model.舗装控除面積,
                                        p15 = model.街きょ面積,
                                        p16 = model.自己負担面積,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // The message names the 舗装集計入力 table whichever target was chosen.
                throw new Exception("舗装集計入力_街きょ面積テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Fills the 舗装復旧 table for the chosen target with 24 columns per row. Up to five deduction
        /// pairs are stored in fixed numbered columns, 舗装控除_名称1 with 舗装控除_面積1 through 名称5 with 面積5,
        /// so the model can carry no more than five, and unused pairs are written as whatever the
        /// model holds for them.
        /// </summary>
        private void 舗装集計_舗装復旧の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計_舗装復旧EntityDataModel> 舗装集計_舗装復旧List, 舗装集計登録先 type)
        {
            try
            {
                string tableName = "";

                // Both members of 舗装集計登録先 have a case, so the same body serves 舗装集計入力_舗装復旧 and
                // 本復旧単独_舗装復旧.
                switch (type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力_舗装復旧"; 
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独_舗装復旧";
                        break;
                }
                // Emptying the whole table first is what lets rows removed on screen disappear
                // from the database.
                db.Execute("DELETE FROM " + tableName, null, tran);

                foreach (var model in 舗装集計_舗装復旧List)
                {
                    // Placeholders run @p1 to @p24 in column order; the five deduction pairs
                    // occupy @p7 to @p16, so for example 舗装控除_名称3 is @p11 and 舗装控除_面積3 is @p12,
                    // and the cutting columns follow from @p19 on.
                    db.Execute("INSERT INTO " + tableName + @" (
                                [舗装集計入力ID]
                               ,[施工箇所]
                               ,[延長]
                               ,[幅]
                               ,[桝タイプ]
                               ,[桝蓋控除_面積]
                               ,[舗装控除_名称1]
                               ,[舗装控除_面積1]
                               ,[舗装控除_名称2]
                               ,[舗装控除_面積2]
                               ,[舗装控除_名称3]
                               ,[舗装控除_面積3]
                               ,[舗装控除_名称4]
                               ,[舗装控除_面積4]
                               ,[舗装控除_名称5]
                               ,[舗装控除_面積5]
                               ,[舗装復旧_面積]
                               ,[自己負担_面積]
                               ,[切断延長]
                               ,[斜め切断タイプ]
                               ,[斜め切断延長]
                               ,[斜め切断厚]
                               ,[自己負担切断延長]
                               ,[自己負担斜め切断延長]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.施工箇所,
                                        p3 = model.延長,
                                        p4 = model.幅,
                                        p5 = model.桝タイプ,
                                        p6 = model.桝蓋控除_面積,
                                        p7 = model.舗装控除_名称1,
                                        p8 = model.舗装控除_面積1,
                                        p9 = model.舗装控除_名称2,
                                        p10 = model.舗装控除_面積2,
                                        p11 = model.舗装控除_名称3,
                                        p12 = model.舗装控除_面積3,
                                        p13 = model.舗装控除_名称4,
                                        p14 = model.舗装控除_面積4,
                                        p15 = model.舗装控除_名称5,
                                        p16 = model.舗装控除_面積5,
                                        p17 = model.舗装復旧_面積,
                                        p18 = model.自己負担_面積,
                                        p19 = model.切断延長,
                                        p20 = model.斜め切断タイプ,
                                        p21 = model.斜め切断延長,
                                        p22 = model.斜め切断厚,
                                        p23 = model.自己負担切断延長,
                                        p24 = model.自己負担斜め切断延長,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // The cause stays available as InnerException.
                throw new Exception("舗装集計入力_舗装復旧テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Fills the 路盤復旧 table for the chosen target with eighteen columns. The layout matches the
        /// 舗装復旧 rows up to the deductions, uses 路盤控除 pairs in place of 舗装控除, and ends with 路盤復旧_面積
        /// and 自己負担_面積 without any cutting columns.
        /// </summary>
        private void 舗装集計_路盤復旧の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計_路盤復旧EntityDataModel> 舗装集計_路盤復旧List, 舗装集計登録先 type)
        {
            try
            {
                string tableName = "";

                // The switch selects 舗装集計入力_路盤復旧 or 本復旧単独_路盤復旧.
                switch (type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力_路盤復旧";
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独_路盤復旧";
                        break;
                }
                db.Execute("DELETE FROM " + tableName, null, tran);

                foreach (var model in 舗装集計_路盤復旧List)
                {
                    // The five 路盤控除 pairs take @p7 to @p16, the same positions the 舗装控除 pairs have
                    // in 舗装集計_舗装復旧の保存, and @p17 carries 路盤復旧_面積.
                    db.Execute("INSERT INTO " + tableName + @" (
                                [舗装集計入力ID]
                               ,[施工箇所]
                               ,[延長]
                               ,[幅]
                               ,[桝タイプ]
                               ,[桝蓋控除_面積]
                               ,[路盤控除_名称1]
                               ,[路盤控除_面積1]
                               ,[路盤控除_名称2]
                               ,[路盤控除_面積2]
                               ,[路盤控除_名称3]
                               ,[路盤控除_面積3]
                               ,[路盤控除_名称4]
                               ,[路盤控除_面積4]
                               ,[路盤控除_名称5]
                               ,[路盤控除_面積5]
                               ,[路盤復旧_面積]
                               ,[自己負担_面積]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.施工箇所,
                                        p3 = model.延長,
                                        p4 = model.幅,
                                        p5 = model.桝タイプ,
                                        p6 = model.桝蓋控除_面積,
                                        p7 = model.路盤控除_名称1,
                                        p8 = model.路盤控除_面積1,
                                        p9 = model.路盤控除_名称2,
                                        p10 = model.路盤控除_面積2,
                                        p11 = model.路盤控除_名称3,
                                        p12 = model.路盤控除_面積3,
                                        p13 = model.路盤控除_名称4,
                                        p14 = model.路盤控除_面積4,
                                        p15 = model.路盤控除_名称5,
                                        p16 = model.路盤控除_面積5,
                                        p17 = model.路盤復旧_面積,
                                        p18 = model.自己負担_面積,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // One message for both targets; the inner exception holds the provider error.
                throw new Exception("舗装集計入力_路盤復旧テーブルへの登録処理に失敗しました。", e);
            }
        }

        private void 舗装集計_仮復旧の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計_仮復旧面積EntityDataModel> 舗装集計_仮復旧面積List, 舗装集計登録先 type)
        {
            try
            {
                string tableName = "";

                // The switch selects 舗装集計入力_仮復旧 or 本復旧単独_仮復旧; the rows of both share the column
                // list below.
                switch (type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力_仮復旧";
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独_仮復旧";
                        break;
                }
                // Emptying precedes the inserts within tran, so a rollback restores the previous
                // rows.
                db.Execute("DELETE FROM " + tableName, null, tran);

                // The element type is 舗装集計_仮復旧面積EntityDataModel, matching the 仮復旧面積 lists in the
                // DTO.
                foreach (var model in 舗装集計_仮復旧面積List)
                {
                    db.Execute("INSERT INTO " + tableName + @" (
                                [舗装集計入力ID]
                               ,[施工箇所]
                               ,[他企業チェック]
                               ,[延長]
                               ,[幅]
                               ,[桝タイプ]
                               ,[桝蓋控除_面積]
                               ,[舗装控除_名称1]
                               ,[舗装控除_面積1]
                               ,[舗装控除_名称2]
                               ,[舗装控除_面積2]
                               ,[舗装控除_名称3]
                               ,[舗装控除_面積3]
                               ,[舗装控除_名称4]
                               ,[舗装控除_面積4]
                               ,[舗装控除_名称5]
                               ,[舗装控除_面積5]
                               ,[仮復旧_面積]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.施工箇所,
                                        p3 = model.他企業チェック,
                                        p4 = model.延長,
                                        p5 = model.幅,
                                        p6 = model.桝タイプ,
                                        p7 = model.桝蓋控除_面積,
                                        p8 = model.舗装控除_名称1,
                                        p9 = model.舗装控除_面積1,
                                        p10 = model.舗装控除_名称2,
                                        p11 = model.舗装控除_面積2,
                                        p12 = model.舗装控除_名称3,
                                        p13 = model.舗装控除_面積3,
                                        p14 = model.舗装控除_名称4,
                                        p15 = model.舗装控除_面積4,
                                        p16 = model.舗装控除_名称5,
                                        p17 = model.舗装控除_面積5,
                                        p18 = model.仮復旧_面積,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // Failures, a null list included, come out with this message and the original
                // exception inside.
                throw new Exception("舗装集計入力_仮復旧テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Writes the parent rows for one target: 舗装集計入力, or 本復旧単独 with no suffix. Both take
        /// 舗装集計入力EntityDataModel rows with the same eleven columns; each row stores its own
        /// 舗装集計入力ID, the value the child rows written by the other 舗装集計 methods repeat, plus 入力情報ID
        /// and 舗装構成ID values.
        /// </summary>
        private void 舗装集計の保存(OleDbConnection db, OleDbTransaction tran, List<舗装集計入力EntityDataModel> 舗装集計入力List, 舗装集計登録先 type)
        {
            try
            {
                string tableName = "";

                // switch(type) covers both members of 舗装集計登録先, so tableName is set for every call
                // made in this class.
                switch(type)
                {
                    case 舗装集計登録先.舗装集計:
                        tableName = "舗装集計入力";
                        break;
                    case 舗装集計登録先.本復旧単独:
                        tableName = "本復旧単独";
                        break;
                }
                // The child tables are not emptied by this statement; each is emptied by its own
                // call in 保存.
                db.Execute("DELETE FROM " + tableName, null, tran);

                foreach (var model in 舗装集計入力List)
                {
                    // Eleven placeholders follow the column order; 並び順 is @p10 and 舗装構成ID is @p11.
                    db.Execute("INSERT INTO " + tableName + @" (
                               [舗装集計入力ID], 
                               [入力情報ID], 
                               [備考], 
                               [単価区分CODE], 
                               [施工区分CODE], 
                               [復旧タイプCODE], 
                               [自己負担率], 
                               [発生土処分方法CODE],
                               [改良土運搬方法CODE],
                               [並び順],
                               [舗装構成ID]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                                    new
                                    {
                                        p1 = model.舗装集計入力ID,
                                        p2 = model.入力情報ID,
                                        p3 = model.備考,
                                        p4 = model.単価区分CODE,
                                        p5 = model.施工区分CODE,
                                        p6 = model.復旧タイプCODE,
                                        p7 = model.自己負担率,
                                        p8 = model.発生土処分方法CODE,
                                        p9 = model.改良土運搬方法CODE,
                                        p10 = model.並び順,
                                        p11 = model.舗装構成ID,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // The message names the 舗装集計入力 table even when the 本復旧単独 table was being written.
                throw new Exception("舗装集計入力テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Replaces all 取付管_断面 rows, 58 columns each, in one fixed table with no target argument.
        /// After the excavation and code columns come groups by prefix, 街渠, L形側溝, 境界ブロック, 歩道止石,
        /// 植栽ブロック, U字溝, 植樹帯, 特殊堀 and 共通_掘削埋戻, and every value is copied from the model unchanged.
        /// </summary>
        private void 取付管断面の保存(OleDbConnection db, OleDbTransaction tran, List<取付管断面EntityDataModel> 取付管断面List)
        {
            try
            {
                // The DELETE and the inserts share tran, so a rollback restores the full previous
                // contents.
                db.Execute("DELETE FROM 取付管_断面", null, tran);

                foreach(var model in 取付管断面List)
                {
                    // Each @pN takes property pN of the object below; for example @p21 is
                    // 街渠_特殊堀タイプCODE and @p58 the row's 舗装構成ID. To add a column, extend the column
                    // list, the VALUES list and the object at the same position.
                    db.Execute(@"INSERT INTO 取付管_断面 (
                               [取付管断面ID]
                              ,[入力情報ID]
                              ,[路面状況CODE]
                              ,[掘削延長]
                              ,[掘削幅]
                              ,[掘削深_上流]
                              ,[掘削深_下流]
                              ,[段差]
                              ,[斜め切断タイプCODE]
                              ,[斜め切断厚]
                              ,[復旧タイプCODE]
                              ,[施工区分CODE]
                              ,[発生土処分方法CODE]
                              ,[改良土運搬方法CODE]
                              ,[街渠_ブロックCODE]
                              ,[街渠_後厚]
                              ,[街渠_前厚]
                              ,[街渠_調整Co厚]
                              ,[街渠_砕石厚]
                              ,[街渠_ブロック施工タイプCODE]
                              ,[街渠_特殊堀タイプCODE]
                              ,[街渠_特殊堀幅]
                              ,[街渠_特殊堀高]
                              ,[L形側溝_ブロックCODE]
                              ,[L形側溝_ブロック厚]
                              ,[L形側溝_基礎Co厚]
                              ,[L形側溝_砕石厚]
                              ,[L形側溝_ブロック施工タイプCODE]
                              ,[境界ブロック_ブロックCODE]
                              ,[境界ブロック_ブロック厚]
                              ,[境界ブロック_基礎Co厚]
                              ,[境界ブロック_砕石厚]
                              ,[境界ブロック_ブロック施工タイプCODE]
                              ,[歩道止石_ブロックCODE]
                              ,[歩道止石_ブロック厚]
                              ,[歩道止石_基礎Co厚]
                              ,[歩道止石_砕石厚]
                              ,[歩道止石_ブロック施工タイプCODE]
                              ,[植栽ブロック_ブロックCODE]
                              ,[植栽ブロック_ブロック厚]
                              ,[植栽ブロック_基礎Co厚]
                              ,[植栽ブロック_砕石厚]
                              ,[植栽ブロック_ブロック施工タイプCODE]
                              ,[U字溝_U字構厚]
                              ,[U字溝_内空幅]
                              ,[U字溝_内空高]
                              ,[U字溝_基礎Co厚]
                              ,[U字溝_砕石厚]
                              ,[植樹帯_客土厚]
                              ,[特殊堀_幅]
                              ,[特殊堀_高]
                              ,[特殊堀_備考]
                              ,[共通_掘削埋戻_切断控除長]
                              ,[共通_掘削埋戻_舗装控除面積]
                              ,[共通_掘削埋戻_掘削路床控除量]
                              ,[共通_掘削埋戻_埋戻控除量]
                              ,[並び順]
                              ,[舗装構成ID]
                               ) VALUES (
                               @p1
                              ,@p2
                              ,@p3
                              ,@p4
                              ,@p5
                              ,@p6
                              ,@p7
                              ,@p8
                              ,@p9
                              ,@p10
                              ,@p11
                              ,@p12
                              ,@p13
                              ,@p14
                              ,@p15
                              ,@p16
                              ,@p17
                              ,@p18
                              ,@p19
                              ,@p20
                              ,@p21
                              ,@p22
                              ,@p23
                              ,@p24
                              ,@p25
                              ,@p26
                              ,@p27
                              ,@p28
                              ,@p29
                              ,@p30
                              ,@p31
                              ,@p32
                              ,@p33
                              ,@p34
                              ,@p35
                              ,@p36
                              ,@p37
                              ,@p38
                              ,@p39
                              ,@p40
                              ,@p41
                              ,@p42
                              ,@p43
                              ,@p44
                              ,@p45
                              ,@p46
                              ,@p47
                              ,@p48
                              ,@p49
                              ,@p50
                              ,@p51
                              ,@p52
                              ,@p53
                              ,@p54
                              ,@p55
                              ,@p56
                              ,@p57
                              ,@p58
                              )",
                        new
                        {
                            p1 = model.取付管断面ID,
                            p2 = model.入力情報ID,
                            p3 = model.路面状況CODE,
                            p4 = model.掘削延長,
                            p5 = model.掘削幅,
                            p6 = model.掘削深_上流,
                            p7 = model.掘削深_下流,
                            p8 = model.段差,
                            p9 = model.斜め切断タイプCODE,
                            p10 = model.斜め切断厚,
                            p11 = model.復旧タイプCODE,
                            p12 = model.施工区分CODE,
                            p13 = model.発生土処分方法CODE,
                            p14 = model.改良土運搬方法CODE,
                            p15 = model.街渠_ブロックCODE,
                            p16 = model.街渠_後厚,
                            p17 = model.街渠_前厚,
                            p18 = model.街渠_調整Co厚,
                            p19 = model.街渠_砕石厚,
                            p20 = model.街渠_ブロック施工タイプCODE,
                            p21 = model.街渠_特殊堀タイプCODE,
                            p22 = model.街渠_特殊堀幅,
                            p23 = model.街渠_特殊堀高,
                            p24 = model.L形側溝_ブロックCODE,
                            p25 = model.L形側溝_ブロック厚,
                            p26 = model.L形側溝_基礎Co厚,
                            p27 = model.L形側溝_砕石厚,
                            p28 = model.L形側溝_ブロック施工タイプCODE,
                            p29 = model.境界ブロック_ブロックCODE,
                            p30 = model.境界ブロック_ブロック厚,
                            p31 = model.境界ブロック_基礎Co厚,
                            p32 = model.境界ブロック_砕石厚,
                            p33 = model.境界ブロック_ブロック施工タイプCODE,
                            p34 = model.歩道止石_ブロックCODE,
                            p35 = model.歩道止石_ブロック厚,
                            p36 = model.歩道止石_基礎Co厚,
                            p37 = model.歩道止石_砕石厚,
                            p38 = model.歩道止石_ブロック施工タイプCODE,
                            p39 = model.植栽ブロック_ブロックCODE,
                            p40 = model.植栽ブロック_ブロック厚,
                            p41 = model.植栽ブロック_基礎Co厚,
                            p42 = model.植栽ブロック_砕石厚,
                            p43 = model.植栽ブロック_ブロック施工タイプCODE,
                            p44 = model.U字溝_U字構厚,
                            p45 = model.U字溝_内空幅,
                            p46 = model.U字溝_内空高,
                            p47 = model.U字溝_基礎Co厚,
                            p48 = model.U字溝_砕石厚,
                            p49 = model.植樹帯_客土厚,
                            p50 = model.特殊堀_幅,
                            p51 = model.特殊堀_高,
                            p52 = model.特殊堀_備考,
                            p53 = model.共通_掘削埋戻_切断控除長,
                            p54 = model.共通_掘削埋戻_舗装控除面積,
                            p55 = model.共通_掘削埋戻_掘削路床控除量,
                            p56 = model.共通_掘削埋戻_埋戻控除量,
                            p57 = model.並び順,
                            p58 = model.舗装構成ID,
                        },
                        tran);
                }
            }
            catch (Exception e)
            {
                // The cause is kept as InnerException, so the provider message is not lost.
                throw new Exception("取付管_断面テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Selects which pair of composition tables 舗装構成の保存 and 舗装構成詳細の保存 write. Each member maps
        /// to a base table and a matching _詳細 table, and both methods switch over all four members.
        /// </summary>
        private enum 舗装構成登録先
        {
            /// <summary>
            /// 桝_舗装構成 and 桝_舗装構成_詳細.
            /// </summary>
            桝,
            /// <summary>
            /// 取付管_舗装構成 and 取付管_舗装構成_詳細.
            /// </summary>
            取付管,
            /// <summary>
            /// 舗装集計_舗装構成 and 舗装集計_舗装構成_詳細; a separate member from the one with the same name in
            /// 舗装集計登録先.
            /// </summary>
            舗装集計,
            /// <summary>
            /// 本復旧単独_舗装構成 and 本復旧単独_舗装構成_詳細.
            /// </summary>
            本復旧単独
        }

        /// <summary>
        /// Selects the table family for the six 舗装集計 save methods; being private, it can be passed
        /// only from inside this class.
        /// </summary>
        private enum 舗装集計登録先
        {
            /// <summary>
            /// The table 舗装集計入力 and the tables named with the 舗装集計入力_ prefix.
            /// </summary>
            舗装集計,
            /// <summary>
            /// The table 本復旧単独 and the tables named with the 本復旧単独_ prefix.
            /// </summary>
            本復旧単独
        }

        /// <summary>
        /// Stores the layer details of each composition: for one 舗装構成ID and 種別CODE, two 表層, four 基層
        /// and four 路盤 layers, each with 名称CODE, 厚, 転圧回数 and 瀝青材CODE columns, ten layers times four
        /// plus two giving 42 columns. Every layer column is written even when the model leaves it
        /// unset.
        /// </summary>
        private void 舗装構成詳細の保存(OleDbConnection db, OleDbTransaction tran, List<桝_取付管_舗装構成詳細EntityDataModel> 舗装構成詳細List,
            舗装構成登録先 登録先)
        {
            try
            {
                string tableName = "";

                // All four 舗装構成登録先 members have a case, each picking the _詳細 table of the family
                // that 舗装構成の保存 fills with the same member.
                switch (登録先)
                {
                    case 舗装構成登録先.桝:
                        tableName = "桝_舗装構成_詳細";
                        break;
                    case 舗装構成登録先.取付管:
                        tableName = "取付管_舗装構成_詳細";
                        break;
                    case 舗装構成登録先.舗装集計:
                        tableName = "舗装集計_舗装構成_詳細";
                        break;
                    case 舗装構成登録先.本復旧単独:
                        tableName = "本復旧単独_舗装構成_詳細";
                        break;
                }
                // Empties only the selected detail table; the other three families are untouched,
                // which is why 保存 calls this once per family.
                db.Execute("DELETE FROM " + tableName, null, tran);

                // A null list throws inside this loop and is wrapped by the catch below.
                foreach (var model in 舗装構成詳細List)
                {
                    // Forty-two placeholders: @p1 is 舗装構成ID, @p2 種別CODE, then four per layer in
                    // the order 名称CODE, 厚, 転圧回数, 瀝青材CODE. Layer n in the sequence 表層1, 表層2, 基層1 to
                    // 基層4, 路盤1 to 路盤4 starts at @p(4n-1); for example 基層3 is the fifth layer and
                    // starts at @p19.
                    db.Execute("INSERT INTO " + tableName + @" (
                                         [舗装構成ID], 
                                         [種別CODE], 
                                         [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE],
                                         [表層2_名称CODE], [表層2_厚], [表層2_転圧回数], [表層2_瀝青材CODE],
                                         [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE],
                                         [基層2_名称CODE], [基層2_厚], [基層2_転圧回数], [基層2_瀝青材CODE],
                                         [基層3_名称CODE], [基層3_厚], [基層3_転圧回数], [基層3_瀝青材CODE],
                                         [基層4_名称CODE], [基層4_厚], [基層4_転圧回数], [基層4_瀝青材CODE],
                                         [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE],
                                         [路盤2_名称CODE], [路盤2_厚], [路盤2_転圧回数], [路盤2_瀝青材CODE],
                                         [路盤3_名称CODE], [路盤3_厚], [路盤3_転圧回数], [路盤3_瀝青材CODE],
                                         [路盤4_名称CODE], [路盤4_厚], [路盤4_転圧回数], [路盤4_瀝青材CODE]
                                         ) VALUES (
                                         @p1,
                                         @p2,
                                         @p3,
                                         @p4,
                                         @p5,
                                         @p6,
                                         @p7,
                                         @p8,
                                         @p9,
                                         @p10,
                                         @p11,
                                         @p12,
                                         @p13,
                                         @p14,
                                         @p15,
                                         @p16,
                                         @p17,
                                         @p18,
                                         @p19,
                                         @p20,
                                         @p21,
                                         @p22,
                                         @p23,
                                         @p24,
                                         @p25,
                                         @p26,
                                         @p27,
                                         @p28,
                                         @p29,
                                         @p30,
                                         @p31,
                                         @p32,
                                         @p33,
                                         @p34,
                                         @p35,
                                         @p36,
                                         @p37,
                                         @p38,
                                         @p39,
                                         @p40,
                                         @p41,
                                         @p42
                                         )",
                                    new
                                    {
                                        p1 = model.舗装構成ID,
                                        p2 = model.種別CODE,
                                        p3 = model.表層1_名称CODE,
                                        p4 = model.表層1_厚,
                                        p5 = model.表層1_転圧回数,
                                        p6 = model.表層1_瀝青材CODE,
                                        p7 = model.表層2_名称CODE,
                                        p8 = model.表層2_厚,
                                        p9 = model.表層2_転圧回数,
                                        p10 = model.表層2_瀝青材CODE,
                                        p11 = model.基層1_名称CODE,
                                        p12 = model.基層1_厚,
                                        p13 = model.基層1_転圧回数,
                                        p14 = model.基層1_瀝青材CODE,
                                        p15 = model.基層2_名称CODE,
                                        p16 = model.基層2_厚,
                                        p17 = model.基層2_転圧回数,
                                        p18 = model.基層2_瀝青材CODE,
                                        p19 = model.基層3_名称CODE,
                                        p20 = model.基層3_厚,
                                        p21 = model.基層3_転圧回数,
                                        p22 = model.基層3_瀝青材CODE,
                                        p23 = model.基層4_名称CODE,
                                        p24 = model.基層4_厚,
                                        p25 = model.基層4_転圧回数,
                                        p26 = model.基層4_瀝青材CODE,
                                        p27 = model.路盤1_名称CODE,
                                        p28 = model.路盤1_厚,
                                        p29 = model.路盤1_転圧回数,
                                        p30 = model.路盤1_瀝青材CODE,
                                        p31 = model.路盤2_名称CODE,
                                        p32 = model.路盤2_厚,
                                        p33 = model.路盤2_転圧回数,
                                        p34 = model.路盤2_瀝青材CODE,
                                        p35 = model.路盤3_名称CODE,
                                        p36 = model.路盤3_厚,
                                        p37 = model.路盤3_転圧回数,
                                        p38 = model.路盤3_瀝青材CODE,
                                        p39 = model.路盤4_名称CODE,
                                        p40 = model.路盤4_厚,
                                        p41 = model.路盤4_転圧回数,
                                        p42 = model.路盤4_瀝青材CODE,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // One message for all four targets; the inner exception holds the provider error.
                throw new Exception("舗装構成詳細テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Writes the composition header rows, 舗装構成ID, 地区名, 識別番号, 舗装名称 and 歩車道区分, to the table of
        /// the chosen family. In 保存 this method is called each time just before 舗装構成詳細の保存 with the
        /// same target, and the detail rows carry the same 舗装構成ID values.
        /// </summary>
        private void 舗装構成の保存(OleDbConnection db, OleDbTransaction tran, List<桝_取付管_舗装構成EntityDataModel> 舗装構成List,
            舗装構成登録先 登録先)
        {
            try
            {
                string tableName = "";

                // Each member maps to the base table named after it; the four tables are emptied
                // independently.
                switch (登録先)
                {
                    case 舗装構成登録先.桝:
                        tableName = "桝_舗装構成";
                        break;
                    case 舗装構成登録先.取付管:
                        tableName = "取付管_舗装構成";
                        break;
                    case 舗装構成登録先.舗装集計:
                        tableName = "舗装集計_舗装構成";
                        break;
                    case 舗装構成登録先.本復旧単独:
                        tableName = "本復旧単独_舗装構成";
                        break;
                }
                // The table name comes from the switch above, so the DELETE empties only the
                // selected family's composition rows.
                db.Execute("DELETE FROM " + tableName, null, tran);

                foreach (var model in 舗装構成List)
                {
                    // The verbatim string opens with the parenthesis, so the column list sits
                    // directly after the table name; five placeholders follow the column order.
                    db.Execute("INSERT INTO " + tableName + @"(
                               [舗装構成ID], [地区名], [識別番号], [舗装名称], [歩車道区分]) VALUES( @p1, @p2, @p3, @p4, @p5)",
                                    new
                                    {
                                        p1 = model.舗装構成ID,
                                        p2 = model.地区名,
                                        p3 = model.識別番号,
                                        p4 = model.舗装名称,
                                        p5 = model.歩車道区分,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // The cause is kept as InnerException; the message does not name the target table.
                throw new Exception("舗装構成テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Replaces all 桝_断面 rows, 34 columns each. The layout resembles 取付管_断面 but has a single
        /// 掘削深 in place of 掘削深_上流 and 掘削深_下流, adds the 桝_ columns for 裏管土量, 接続口数 and the L型側溝
        /// block, and keeps only the 境界ブロック and 特殊堀 groups.
        /// </summary>
        private void 公ます断面の保存(OleDbConnection db, OleDbTransaction tran, List<桝断面EntityDataModel> 公ます断面List)
        {
            try
            {
                // Emptying and refilling share tran, so a failure anywhere in the 入力情報 group
                // brings back the earlier rows.
                db.Execute("DELETE FROM 桝_断面", null, tran);

                foreach(var model in 公ます断面List)
                {
                    // @p1 to @p34 follow the column order; @p33 is 並び順 and @p34 the 舗装構成ID shared
                    // with the rows in 桝_舗装構成.
                    db.Execute(@"INSERT INTO 桝_断面 (
                               [桝断面ID]
                              ,[入力情報ID]
                              ,[路面状況CODE]
                              ,[掘削延長]
                              ,[掘削幅]
                              ,[掘削深]
                              ,[斜め切断タイプCODE]
                              ,[斜め切断厚]
                              ,[復旧タイプCODE]
                              ,[施工区分CODE]
                              ,[発生土処分方法CODE]
                              ,[改良土運搬方法CODE]
                              ,[桝_裏管土量]
                              ,[桝_接続口数]
                              ,[桝_L型側溝_ブロックCODE]
                              ,[桝_L型側溝_幅]
                              ,[桝_L型側溝_ブロック厚]
                              ,[桝_L型側溝_基礎Co厚]
                              ,[桝_L型側溝_砕石厚]
                              ,[桝_L型側溝_L形こわしCODE]
                              ,[境界ブロック_ブロックCODE]
                              ,[境界ブロック_ブロック厚]
                              ,[境界ブロック_基礎Co厚]
                              ,[境界ブロック_砕石厚]
                              ,[境界ブロック_ブロック施工タイプCODE]
                              ,[特殊堀_幅]
                              ,[特殊堀_高]
                              ,[特殊堀_備考]
                              ,[共通_掘削埋戻_切断控除長]
                              ,[共通_掘削埋戻_舗装控除面積]
                              ,[共通_掘削埋戻_掘削路床控除量]
                              ,[共通_掘削埋戻_埋戻控除量]
                              ,[並び順]
                              ,[舗装構成ID]
                               ) VALUES (
                               @p1
                              ,@p2
                              ,@p3
                              ,@p4
                              ,@p5
                              ,@p6
                              ,@p7
                              ,@p8
                              ,@p9
                              ,@p10
                              ,@p11
                              ,@p12
                              ,@p13
                              ,@p14
                              ,@p15
                              ,@p16
                              ,@p17
                              ,@p18
                              ,@p19
                              ,@p20
                              ,@p21
                              ,@p22
                              ,@p23
                              ,@p24
                              ,@p25
                              ,@p26
                              ,@p27
                              ,@p28
                              ,@p29
                              ,@p30
                              ,@p31
                              ,@p32
                              ,@p33
                              ,@p34
                              )",
                        new
                        {
                            p1 = model.桝断面ID,
                            p2 = model.入力情報ID,
                            p3 = model.路面状況CODE,
                            p4 = model.掘削延長,
                            p5 = model.掘削幅,
                            p6 = model.掘削深,
                            p7 = model.斜め切断タイプCODE,
                            p8 = model.斜め切断厚,
                            p9 = model.復旧タイプCODE,
                            p10 = model.施工区分CODE,
                            p11 = model.発生土処分方法CODE,
                            p12 = model.改良土運搬方法CODE,
                            p13 = model.桝_裏管土量,
                            p14 = model.桝_接続口数,
                            p15 = model.桝_L型側溝_ブロックCODE,
                            p16 = model.桝_L型側溝_幅,
                            p17 = model.桝_L型側溝_ブロック厚,
                            p18 = model.桝_L型側溝_基礎Co厚,
                            p19 = model.桝_L型側溝_砕石厚,
                            p20 = model.桝_L型側溝_L形こわしCODE,
                            p21 = model.境界ブロック_ブロックCODE,
                            p22 = model.境界ブロック_ブロック厚,
                            p23 = model.境界ブロック_基礎Co厚,
                            p24 = model.境界ブロック_砕石厚,
                            p25 = model.境界ブロック_ブロック施工タイプCODE,
                            p26 = model.特殊堀_幅,
                            p27 = model.特殊堀_高,
                            p28 = model.特殊堀_備考,
                            p29 = model.共通_掘削埋戻_切断控除長,
                            p30 = model.共通_掘削埋戻_舗装控除面積,
                            p31 = model.共通_掘削埋戻_掘削路床控除量,
                            p32 = model.共通_掘削埋戻_埋戻控除量,
                            p33 = model.並び順,
                            p34 = model.舗装構成ID,
                        },
                        tran);
                }
            }
            catch (Exception e)
            {
                // The cause is kept as InnerException.
                throw new Exception("桝_断面テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Replaces all 公ます詳細 rows, 31 columns each. Each row starts with 入力情報ID and holds parallel
        /// 公ます_ and 取付管_ groups of the same kinds of values: 単価区分, 施工区分CODE, 発生土処分方法CODE,
        /// 改良土運搬方法CODE, 復旧タイプCODE, 山留タイプCODE and 掘削幅.
        /// </summary>
        private void 公ます詳細の保存(OleDbConnection db, OleDbTransaction tran, List<公ます詳細EntityDataModel> 公ます詳細List)
        {
            try
            {
                // An empty list leaves 公ます詳細 with no rows once the group commits.
                db.Execute("DELETE FROM 公ます詳細", null, tran);

                foreach (var model in 公ます詳細List)
                {
                    // 公ます_新設桝CODE at @p19 and the unprefixed 新設桝CODE at @p30 are separate columns,
                    // each filled from its own model property; the same holds for the two 新設桝蓋CODE
                    // columns.
                    db.Execute(@"INSERT INTO 公ます詳細 (
                               [入力情報ID]
                              ,[施工単価使用CODE]
                              ,[既設取付管CODE]
                              ,[新設取付管CODE]
                              ,[占用延長]
                              ,[推進ソケット]
                              ,[本管土被り]
                              ,[断面No]
                              ,[土被り]
                              ,[管外径]
                              ,[地下埋がある場所]
                              ,[公ます_単価区分]
                              ,[公ます_施工区分CODE]
                              ,[公ます_発生土処分方法CODE]
                              ,[公ます_改良土運搬方法CODE]
                              ,[公ます_復旧タイプCODE]
                              ,[公ます_山留タイプCODE]
                              ,[公ます_掘削幅]
                              ,[公ます_新設桝CODE]
                              ,[公ます_新設桝蓋CODE]
                              ,[取付管_単価区分]
                              ,[取付管_施工区分CODE]
                              ,[取付管_発生土処分方法CODE]
                              ,[取付管_改良土運搬方法CODE]
                              ,[取付管_復旧タイプCODE]
                              ,[取付管_山留タイプCODE]
                              ,[取付管_掘削幅]
                              ,[既設桝CODE]
                              ,[既設桝蓋CODE]
                              ,[新設桝CODE]
                              ,[新設桝蓋CODE]
                               ) VALUES (
                               @p1
                              ,@p2
                              ,@p3
                              ,@p4
                              ,@p5
                              ,@p6
                              ,@p7
                              ,@p8
                              ,@p9
                              ,@p10
                              ,@p11
                              ,@p12
                              ,@p13
                              ,@p14
                              ,@p15
                              ,@p16
                              ,@p17
                              ,@p18
                              ,@p19
                              ,@p20
                              ,@p21
                              ,@p22
                              ,@p23
                              ,@p24
                              ,@p25
                              ,@p26
                              ,@p27
                              ,@p28
                              ,@p29
                              ,@p30
                              ,@p31
                              )",
                        new
                        {
                            p1 = model.入力情報ID,
                            p2 = model.施工単価使用CODE,
                            p3 = model.既設取付管CODE,
                            p4 = model.新設取付管CODE,
                            p5 = model.占用延長,
                            p6 = model.推進ソケット,
                            p7 = model.本管土被り,
                            p8 = model.断面No,
                            p9 = model.土被り,
                            p10 = model.管外径,
                            p11 = model.地下埋がある場所,
                            p12 = model.公ます_単価区分,
                            p13 = model.公ます_施工区分CODE,
                            p14 = model.公ます_発生土処分方法CODE,
                            p15 = model.公ます_改良土運搬方法CODE,
                            p16 = model.公ます_復旧タイプCODE,
                            p17 = model.公ます_山留タイプCODE,
                            p18 = model.公ます_掘削幅,
                            p19 = model.公ます_新設桝CODE,
                            p20 = model.公ます_新設桝蓋CODE,
                            p21 = model.取付管_単価区分,
                            p22 = model.取付管_施工区分CODE,
                            p23 = model.取付管_発生土処分方法CODE,
                            p24 = model.取付管_改良土運搬方法CODE,
                            p25 = model.取付管_復旧タイプCODE,
                            p26 = model.取付管_山留タイプCODE,
                            p27 = model.取付管_掘削幅,
                            p28 = model.既設桝CODE,
                            p29 = model.既設桝蓋CODE,
                            p30 = model.新設桝CODE,
                            p31 = model.新設桝蓋CODE,
                        },
                        tran);
                }
            }
            catch (Exception e)
            {
                // Failures surface with this message and the original exception inside.
                throw new Exception("公ます詳細テーブルへの登録処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Replaces all 入力情報 rows, whose 入力情報ID values the 公ます詳細, 桝_断面 and 取付管_断面 rows carry. Each
        /// row holds 種別, タイトル, the 備考 and 分割数 of the 桝 and 取付管 parts, 本復旧単独_箇所数 and 並び順.
        /// </summary>
        private void 入力情報の保存(OleDbConnection db, OleDbTransaction tran, List<入力情報EntityDataModel> 入力情報List)
        {
            try
            {
                // Runs first in the 入力情報 group, inside the same transaction as the seven tables
                // written after it.
                db.Execute("DELETE FROM 入力情報", null, tran);

                foreach (var model in 入力情報List)
                {
                    // Nine placeholders in column order; 入力情報ID is taken from the model and
                    // inserted explicitly like every other value.
                    db.Execute(@"INSERT INTO 入力情報 (
                               [入力情報ID]
                              ,[種別]
                              ,[タイトル]
                              ,[桝_備考]
                              ,[桝_分割数]                              
                              ,[取付管_備考]
                              ,[取付管_分割数]
                              ,[本復旧単独_箇所数]
                              ,[並び順] ) VALUES (
                               @p1
                              ,@p2
                              ,@p3
                              ,@p4
                              ,@p5                      
                              ,@p6
                              ,@p7
                              ,@p8
                              ,@p9)",
                        new
                        {
                            p1 = model.入力情報ID,
                            p2 = model.種別,
                            p3 = model.タイトル,
                            p4 = model.桝_備考,
                            p5 = model.桝_分割数,
                            p6 = model.取付管_備考,
                            p7 = model.取付管_分割数,
                            p8 = model.本復旧単独_箇所数,
                            p9 = model.並び順,
                        },
                        tran);
                }
            }
            catch (Exception e)
            {
                // A null list or a failed INSERT comes out with this message; the inner exception
                // keeps the cause.
                throw new Exception("入力情報テーブルへの保存処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Keeps 工事情報 at a single row: it inserts when the table has no row and updates otherwise.
        /// Before that it makes sure the 舗装版破砕工_本復旧_補助工法 column exists, because both statements
        /// below write it.
        /// </summary>
        private void 工事情報の保存(OleDbConnection db, OleDbTransaction tran, 工事情報EntityDataModel 工事情報edm)
        {
            // 補助工法パッチ runs inside this try, so its failure also surfaces with the 工事情報 message;
            // its column change is made on its own connection and is not undone when tran rolls
            // back.
            try
            {
                // 旧バージョンのExcelファイルに対応した対策処理
                補助工法パッチ();
                // QuerySingleOrDefault returns null for an empty table and throws when there is
                // more than one row, so with two rows the save fails here, gets the 工事情報 message
                // and the first transaction rolls back. The row read is used only for this null
                // test.
                if (db.QuerySingleOrDefault<工事情報EntityDataModel>("SELECT * FROM 工事情報", null, tran) == null)
                {
                    // The INSERT path writes 49 columns, including 作成日時 and 更新日時, both taken from
                    // the model; nothing here stamps the current time.
                    db.Execute(@"INSERT INTO 工事情報 (
                               [工事番号]
                              ,[公ます第号]
                              ,[施工場所1]
                              ,[施工場所2]
                              ,[工期_着手_令和年]
                              ,[工期_着手_月]
                              ,[工期_着手_日]
                              ,[工期_完了_令和年]
                              ,[工期_完了_月]
                              ,[工期_完了_日]
                              ,[主たる単価区分]
                              ,[主たる施工区分]
                              ,[共通仮設費_他企業復旧に適用を使用する]
                              ,[施工会社名]
                              ,[会社住所1]
                              ,[会社住所2]
                              ,[代表者名]
                              ,[電話番号]
                              ,[担当者]
                              ,[完了届備考1]
                              ,[完了届備考2]
                              ,[完了届備考3]
                              ,[完了届備考4]
                              ,[完了届備考5]
                              ,[完了届備考6]
                              ,[完了届備考7]
                              ,[埋戻工の選択]
                              ,[改良土運搬工の選択]
                              ,[改良土運搬工の選択_小菅不可平和島使用]
                              ,[発生土運搬工の選択]
                              ,[発生土運搬工の選択_小菅不可平和島使用]
                              ,[舗装版破砕工_仮復旧CODE]
                              ,[舗装版破砕工_本復旧CODE]
                              ,[路床掘削]
                              ,[路盤砕石掘削]
                              ,[路盤遮断砂掘削]
                              ,[会社番号]
                              ,[選任届_令和年]
                              ,[選任届_月]
                              ,[選任届_日]
                              ,[下水道事務所]
                              ,[お客さまサービス課長]
                              ,[メンテ代表理事]
                              ,[現場管理者]
                              ,[選任届_公ます]
                              ,[報告書表示タイプ]
                              ,[作成日時]
                              ,[更新日時]
                              ,[舗装版破砕工_本復旧_補助工法]
                              ) VALUES (
                                @p1 
                               ,@p2 
                               ,@p3 
                               ,@p4 
                               ,@p5 
                               ,@p6 
                               ,@p7 
                               ,@p8 
                               ,@p9 
                               ,@p10
                               ,@p11
                               ,@p12
                               ,@p13
                               ,@p14
                               ,@p15
                               ,@p16
                               ,@p17
                               ,@p18
                               ,@p19
                               ,@p20
                               ,@p21
                               ,@p22
                               ,@p23
                               ,@p24
                               ,@p25
                               ,@p26
                               ,@p27
                               ,@p28
                               ,@p29
                               ,@p30
                               ,@p31
                               ,@p32
                               ,@p33
                               ,@p34
                               ,@p35
                               ,@p36
                               ,@p37
                               ,@p38
                               ,@p39
                               ,@p40
                               ,@p41
                               ,@p42
                               ,@p43
                               ,@p44
                               ,@p45
                               ,@p46
                               ,@p47
                               ,@p48
                               ,@p49
                              )",
                        new
                        {
                            p1 = 工事情報edm.工事番号,
                            p2 = 工事情報edm.公ます第号,
                            p3 = 工事情報edm.施工場所1,
                            p4 = 工事情報edm.施工場所2,
                            p5 = 工事情報edm.工期_着手_令和年,
                            p6 = 工事情報edm.工期_着手_月,
                            p7 = 工事情報edm.工期_着手_日,
                            p8 = 工事情報edm.工期_完了_令和年,
                            p9 = 工事情報edm.工期_完了_月,
                            p10 = 工事情報edm.工期_完了_日,
                            p11 = 工事情報edm.主たる単価区分,
                            p12 = 工事情報edm.主たる施工区分,
                            p13 = 工事情報edm.共通仮設費_他企業復旧に適用を使用する,
                            p14 = 工事情報edm.施工会社名,
                            p15 = 工事情報edm.会社住所1,
                            p16 = 工事情報edm.会社住所2,
                            p17 = 工事情報edm.代表者名,
                            p18 = 工事情報edm.電話番号,
                            p19 = 工事情報edm.担当者,
                            p20 = 工事情報edm.完了届備考1,
                            p21 = 工事情報edm.完了届備考2,
                            p22 = 工事情報edm.完了届備考3,
                            p23 = 工事情報edm.完了届備考4,
                            p24 = 工事情報edm.完了届備考5,
                            p25 = 工事情報edm.完了届備考6,
                            p26 = 工事情報edm.完了届備考7,
                            p27 = 工事情報edm.埋戻工の選択,
                            p28 = 工事情報edm.改良土運搬工の選択,
                            p29 = 工事情報edm.改良土運搬工の選択_小菅不可平和島使用,
                            p30 = 工事情報edm.発生土運搬工の選択,
                            p31 = 工事情報edm.発生土運搬工の選択_小菅不可平和島使用,
                            p32 = 工事情報edm.舗装版破砕工_仮復旧CODE,
                            p33 = 工事情報edm.舗装版破砕工_本復旧CODE,
                            p34 = 工事情報edm.路床掘削,
                            p35 = 工事情報edm.路盤砕石掘削,
                            p36 = 工事情報edm.路盤遮断砂掘削,
                            p37 = 工事情報edm.会社番号,
                            p38 = 工事情報edm.選任届_令和年,
                            p39 = 工事情報edm.選任届_月,
                            p40 = 工事情報edm.選任届_日,
                            p41 = 工事情報edm.下水道事務所,
                            p42 = 工事情報edm.お客さまサービス課長,
                            p43 = 工事情報edm.メンテ代表理事,
                            p44 = 工事情報edm.現場管理者,
                            p45 = 工事情報edm.選任届_公ます,
                            p46 = 工事情報edm.報告書表示タイプ,
                            p47 = 工事情報edm.作成日時,
                            p48 = 工事情報edm.更新日時,
                            p49 = 工事情報edm.舗装版破砕工_本復旧_補助工法
                        },
                        tran);
                }
                else
                {
                    // The UPDATE has no WHERE clause, so it writes every row of 工事情報; since the
                    // check above throws on more than one row, that is the single existing row. It
                    // sets 48 columns: 作成日時 is left out, so the stored creation time is kept,
                    // which shifts numbering so that 更新日時 is @p47 and the 補助工法 column @p48, not
                    // @p48 and @p49 as in the INSERT.
                    db.Execute(@"UPDATE 工事情報 SET
                             [工事番号]                                        = @p1 
                            ,[公ます第号]                                      = @p2 
                            ,[施工場所1]                                       = @p3 
                            ,[施工場所2]                                       = @p4 
                            ,[工期_着手_令和年]                                = @p5 
                            ,[工期_着手_月]                                    = @p6 
                            ,[工期_着手_日]                                    = @p7 
                            ,[工期_完了_令和年]                                = @p8 
                            ,[工期_完了_月]                                    = @p9 
                            ,[工期_完了_日]                                    = @p10
                            ,[主たる単価区分]                                  = @p11
                            ,[主たる施工区分]                                  = @p12
                            ,[共通仮設費_他企業復旧に適用を使用する]           = @p13
                            ,[施工会社名]                                      = @p14
                            ,[会社住所1]                                       = @p15
                            ,[会社住所2]                                       = @p16
                            ,[代表者名]                                        = @p17
                            ,[電話番号]                                        = @p18
                            ,[担当者]                                          = @p19
                            ,[完了届備考1]                                     = @p20
                            ,[完了届備考2]                                     = @p21
                            ,[完了届備考3]                                     = @p22
                            ,[完了届備考4]                                     = @p23
                            ,[完了届備考5]                                     = @p24
                            ,[完了届備考6]                                     = @p25
                            ,[完了届備考7]                                     = @p26
                            ,[埋戻工の選択]                                    = @p27
                            ,[改良土運搬工の選択]                              = @p28
                            ,[改良土運搬工の選択_小菅不可平和島使用]           = @p29
                            ,[発生土運搬工の選択]                              = @p30
                            ,[発生土運搬工の選択_小菅不可平和島使用]           = @p31
                            ,[舗装版破砕工_仮復旧CODE]                         = @p32
                            ,[舗装版破砕工_本復旧CODE]                         = @p33
                            ,[路床掘削]                                        = @p34
                            ,[路盤砕石掘削]                                    = @p35
                            ,[路盤遮断砂掘削]                                  = @p36
                            ,[会社番号]                                        = @p37
                            ,[選任届_令和年]                                   = @p38
                            ,[選任届_月]                                       = @p39
                            ,[選任届_日]                                       = @p40
                            ,[下水道事務所]                                    = @p41
                            ,[お客さまサービス課長]                            = @p42
                            ,[メンテ代表理事]                                  = @p43
                            ,[現場管理者]                                      = @p44
                            ,[選任届_公ます]                                   = @p45
                            ,[報告書表示タイプ]                                = @p46
                            ,[更新日時]                                        = @p47
                            ,[舗装版破砕工_本復旧_補助工法]                    = @p48
                            ",
                      new
                      {
                          p1 = 工事情報edm.工事番号,
                          p2 = 工事情報edm.公ます第号,
                          p3 = 工事情報edm.施工場所1,
                          p4 = 工事情報edm.施工場所2,
                          p5 = 工事情報edm.工期_着手_令和年,
                          p6 = 工事情報edm.工期_着手_月,
                          p7 = 工事情報edm.工期_着手_日,
                          p8 = 工事情報edm.工期_完了_令和年,
                          p9 = 工事情報edm.工期_完了_月,
                          p10 = 工事情報edm.工期_完了_日,
                          p11 = 工事情報edm.主たる単価区分,
                          p12 = 工事情報edm.主たる施工区分,
                          p13 = 工事情報edm.共通仮設費_他企業復旧に適用を使用する,
                          p14 = 工事情報edm.施工会社名,
                          p15 = 工事情報edm.会社住所1,
                          p16 = 工事情報edm.会社住所2,
                          p17 = 工事情報edm.代表者名,
                          p18 = 工事情報edm.電話番号,
                          p19 = 工事情報edm.担当者,
                          p20 = 工事情報edm.完了届備考1,
                          p21 = 工事情報edm.完了届備考2,
                          p22 = 工事情報edm.完了届備考3,
                          p23 = 工事情報edm.完了届備考4,
                          p24 = 工事情報edm.完了届備考5,
                          p25 = 工事情報edm.完了届備考6,
                          p26 = 工事情報edm.完了届備考7,
                          p27 = 工事情報edm.埋戻工の選択,
                          p28 = 工事情報edm.改良土運搬工の選択,
                          p29 = 工事情報edm.改良土運搬工の選択_小菅不可平和島使用,
                          p30 = 工事情報edm.発生土運搬工の選択,
                          p31 = 工事情報edm.発生土運搬工の選択_小菅不可平和島使用,
                          p32 = 工事情報edm.舗装版破砕工_仮復旧CODE,
                          p33 = 工事情報edm.舗装版破砕工_本復旧CODE,
                          p34 = 工事情報edm.路床掘削,
                          p35 = 工事情報edm.路盤砕石掘削,
                          p36 = 工事情報edm.路盤遮断砂掘削,
                          p37 = 工事情報edm.会社番号,
                          p38 = 工事情報edm.選任届_令和年,
                          p39 = 工事情報edm.選任届_月,
                          p40 = 工事情報edm.選任届_日,
                          p41 = 工事情報edm.下水道事務所,
                          p42 = 工事情報edm.お客さまサービス課長,
                          p43 = 工事情報edm.メンテ代表理事,
                          p44 = 工事情報edm.現場管理者,
                          p45 = 工事情報edm.選任届_公ます,
                          p46 = 工事情報edm.報告書表示タイプ,
                          p47 = 工事情報edm.更新日時,
                          p48 = 工事情報edm.舗装版破砕工_本復旧_補助工法
                      },
                      tran);
                }
            }
            catch (Exception e)
            {
                // Wraps both the INSERT and the UPDATE path, and any failure of the column patch,
                // with this message.
                throw new Exception("工事情報テーブルへの保存処理に失敗しました。", e);
            }
        }

        /// <summary>
        /// Adds the INTEGER column 舗装版破砕工_本復旧_補助工法 to 工事情報 when the table lacks it and returns
        /// without change when it exists, so calling it on every save alters the schema at most
        /// once. It opens its own connection, so the ALTER is not part of any caller's transaction.
        /// </summary>
        public void 補助工法パッチ()
        {
            // A second connection to the same database, separate from the one 保存 holds; while 保存
            // has a transaction open, this one works outside it.
            using (OleDbConnection db = new 工事データDBConnection().GetConnection())
            {
                db.Open();

                // The same name feeds the schema lookup and the ALTER, so the check and the change
                // name one column.
                string columnName = "舗装版破砕工_本復旧_補助工法";

                // For OLE DB the Columns restrictions are catalog, schema, table and column; the
                // two nulls leave catalog and schema open, so only rows for this column of 工事情報
                // come back.
                var dt = db.GetSchema("Columns", new[] { null, null, "工事情報", columnName });


                if (dt.Rows.Count > 0) // すでに存在しているなら
                {
                    // Returning early skips the ALTER, which would fail on a column that already
                    // exists.
                    return;
                }

                // ALTER TABLE cannot take parameters, so the column name is concatenated; it is
                // the literal above. The statement runs with no transaction, so its effect stands
                // whatever happens to the caller's transaction afterwards.
                db.Execute(@"ALTER TABLE 工事情報
ADD COLUMN " + columnName + " INTEGER");

            }

        }


        /// <summary>
        /// Replaces all 断面_舗装集計 rows, each a pair of 断面ID and 舗装集計ID. It runs first in the 舗装集計
        /// block, ahead of the 舗装集計入力 rows, and all ten tables of the block share one transaction.
        /// </summary>
        private void 断面舗装集計の保存(OleDbConnection db, OleDbTransaction tran, List<断面_舗装集計EntityDataModel> 断面_舗装集計List)
        {
            try
            {
                // An empty list leaves the table with no rows after commit.
                db.Execute("DELETE FROM 断面_舗装集計", null, tran);

                foreach (var model in 断面_舗装集計List)
                {
                    // A plain string and a verbatim string are joined with +, giving one INSERT
                    // with two placeholders in column order.
                    db.Execute("INSERT INTO 断面_舗装集計 (" + @"
                               [断面ID], [舗装集計ID]) VALUES( @p1, @p2)",
                                    new
                                    {
                                        p1 = model.断面ID,
                                        p2 = model.舗装集計ID,
                                    },
                                    tran);
                }
            }
            catch (Exception e)
            {
                // The cause is kept as InnerException, and the block in 保存 rolls back all ten 舗装集計
                // tables.
                throw new Exception("断面_舗装集計テーブルへの登録処理に失敗しました。", e);
            }
        }
    }
}
