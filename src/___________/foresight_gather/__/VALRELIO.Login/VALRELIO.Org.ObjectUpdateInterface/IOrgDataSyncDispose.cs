namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// Values run explicitly from 1 to 20 with no member for 0, so default(OperationType) matches
    /// no defined operation.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 新增部门
        /// </summary>
        InsertDept = 1,
        /// <summary>
        /// 更新部门
        /// </summary>
        UpdateDept = 2,
        /// <summary>
        /// 统一授权部门删除
        /// </summary>
        RemoveDept = 3,

        /// <summary>
        /// 部门调整
        /// </summary>
        ChangeParentDept = 4,
        /// <summary>
        /// 当前统一授权部门添加
        /// </summary>
        InsertUser = 5,
        /// <summary>
        /// 统一授权部门账户修改
        /// </summary>
        UpdateUser = 6,
        /// <summary>
        /// 统一授权部门账户删除
        /// </summary>
        RemoveUser = 7,
        /// <summary>
        /// 统一授权部门账户调整
        /// </summary>
        ChangeUserMainDept = 8,

        /// <summary>
        /// 人员岗位删除
        /// </summary>
        RemovePostUser = 9,

        /// <summary>
        /// 人员部门删除
        /// </summary>
        RemoveDeptUser = 10,
        /// <summary>
        /// Counterparts of RemoveDeptUser and RemovePostUser.
        /// </summary>
        AppendDeptUser = 11,
        AppendPostUser = 12,

        /// <summary>
        /// 角色组新增
        /// </summary>
        InsertRoleGroup = 13,

        /// <summary>
        /// 角色组修改
        /// </summary>
        UpdateRoleGroup = 14,

        /// <summary>
        /// 角色组删除
        /// </summary>
        RemoveRoleGroup = 15,

        /// <summary>
        /// 角色新增
        /// </summary>
        InsertRole = 16,

        /// <summary>
        /// Role counterpart of UpdateRoleGroup, between InsertRole and RemoveRole.
        /// </summary>
        UpdateRole = 17,

        /// <summary>
        /// 角色删除
        /// </summary>
        RemoveRole = 18,

        /// <summary>
        /// 角色成员变更
        /// </summary>
        UpdateRoleMember = 19,

        /// <summary>
        /// 修改密码
        /// </summary>
        ChangeUserPassWord = 20
    }

    /// <summary>
    /// 组织对象插入、更新、删除接口
    /// </summary>
    public interface IOrgDataSyncDispose
    {

        /// <summary>
        /// 单条组织信息更新
        /// </summary>
        /// <param name="orgUnitUpdateInfo"></param>
        /// <param name="operationType"></param>
        /// <returns></returns>
        bool UpdateOrgUnit(OrgUnitUpdateInfo orgUnitUpdateInfo, OperationType operationType);

        /// <summary>
        /// 批量组织信息更新
        /// </summary>
        /// <param name="depts"></param>
        /// <param name="users"></param>
        /// <param name="roleGroups"></param>
        /// <param name="roles"></param>
        /// <returns></returns>
        bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] depts, OrgUnitUpdateInfo[] users, OrgUnitUpdateInfo[] roleGroups, OrgUnitUpdateInfo[] roles);
    }
}
