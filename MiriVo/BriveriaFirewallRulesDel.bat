@echo off
rem 书法e学宝 防火墙规则删除（MiriVo 安装、卸载时执行）
netsh advfirewall firewall delete rule name="Briveria"
