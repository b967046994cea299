using System.Runtime.CompilerServices;

// 测试项目可调用控件内部的选择/新增/计算器入口
[assembly: InternalsVisibleTo("JMControls.Tests")]
